/*
 * A directional block that is not solid, built by the asymmetric builder and turned about the
 * vertical axis to face its cardinal direction, with fixed offset, rotation and scale for an item
 * shown on it.
 */
using Planet.Enums;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
	public class AsymmetricBlock : DirectionalBlock
	{
		protected const float BuildOffset = 0.001f;

		public AsymmetricBlock(byte id, Material.BlockMaterial material) : base(id, material)
		{
			IsSolid = false;
		}

		public override void InitBuilder(Builder.IBlockBuilderFactory blockBuilderFactory)
		{
			BlockBuilder = blockBuilderFactory.CreateAsymmetricBuilder();
			Vertices = Builder.BlockBuilder.Bounds2Vertices(DefaultSize);
		}

		public virtual Quaternion DirectionToRotation(CardinalDirections direction)
		{
			// Yaw only: East turns 90 degrees, West -90 and South 180, while North and any other
			// value keep the identity rotation.
			switch (direction)
			{
				case CardinalDirections.East:
					return Quaternion.Euler(0, 90, 0);
				case CardinalDirections.West:
					return Quaternion.Euler(0, -90, 0);
				case CardinalDirections.South:
					return Quaternion.Euler(0, 180, 0);
				default:
					return Quaternion.Euler(0, 0, 0);
			}
		}

		public override Vector3 EnemyItemOffset
		{
			get { return new Vector3(-0.2f, -0.5f, 0.3f); }
		}

		public override Vector3 EnemyItemCorrectionRotate
		{
			get { return new Vector3(0, 45, 0); }
		}

		public override Vector3 EnemyItemScale
		{
			get { return Vector3.one * 0.4f; }
		}
	}
}
