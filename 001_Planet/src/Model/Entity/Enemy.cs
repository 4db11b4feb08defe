/*
 * Represents another player on the map, backed by an EnemyInfo record. Initialize must supply that
 * record before Name, SkinId, Id or IsFriend are read, because each of them dereferences Info.
 * Initialize places the entity and its bounding box at the info's position and records the same
 * spot as the server position.
 */
using Planet.Enums;
using Planet.Model.Map;
using Planet.Model.Network.Multiplayer;
using Planet.Tools.Map;

namespace Planet.Model.Entity
{
	public sealed class Enemy : LivingMapEntity, IEnemy
	{
		public EnemyInfo Info { get; private set; }

		public bool IsHeadInWater { get { return Map.GetBlockMaterial(Position3I.X, Position3I.Y + 1, Position3I.Z) == Planet.Model.Map.Block.Material.BlockMaterial.Water; } }

		public string Name
		{
			get { return Info.Name; }
			private set { Info.Name = value; }
		}

		public int SkinId
		{
			// A missing skin id reads as 0.
			get { return Info.SkinId ?? 0; }
			set { Info.SkinId = value; }
		}

		public int WeaponId { get; set; }
		public override float Height { get { return 1.8f; } }

		public override long Id
		{
			get { return Info.Id; }
			set { Info.Id = value; }
		}

		public bool IsFriend { get { return Info.FriendshipStatus == FriendshipStatus.Approved; } }

		public Enemy(IMap map)
			: base(map)
		{
		}

		public void Initialize(EnemyInfo info)
		{
			Info = info;
			SetPositionAndBounds(Chunk.ToWorldPosition(info.MpPosition.Position));
			SetServerPosition(info.MpPosition.Position);

			// A null alive state leaves the enemy marked alive; only an explicit false marks it
			// dead.
			Dead = info.Alive.HasValue && !info.Alive.Value;
		}
	}
}
