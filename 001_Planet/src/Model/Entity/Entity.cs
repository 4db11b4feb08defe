/*
 * Base for everything on the map. It holds a float position, a bounding box sized from the virtual
 * Width and Height and standing on the feet, and a separate server-reported position split into
 * chunk and local parts. Setting Position keeps the integer block coordinate Position3I in step.
 * SetPositionAndBounds also moves the box. Subclasses override the sizes, Fall and
 * CalculateFallDistance.
 */
using Planet.Model.Map;
using Planet.Tools.Map;
using UnityEngine;
using protocol;

namespace Planet.Model.Entity
{
	public abstract class Entity : IEntity
	{
		/// <summary>
		/// Set once in the constructor from the overriding Width. Subclasses that return a constant
		/// get the right value, but a Width that changes later is not picked up.
		/// </summary>
		protected float HalfWidth;
		private Vector3 _position;

		protected Entity(IMap map)
		{
			Motion = Vector3.zero;
			Map = map;
			BoundingBox = AABB.NewBoundingBox(0f, 0f, 0f, 0f, 0f, 0f);
			HalfWidth = Width * 0.5f;
		}

		public virtual long Id { get; set; }
		public virtual float Height { get { return 1F; } }

		public bool IsPushingOut { get; protected set; }
		public virtual float Width { get { return 1F; } }

		public virtual void Fall(float fallBlockCount)
		{
		}

		public AABB BoundingBox { get; private set; }

		public Vector3 Rotation { get; set; }

		public virtual Vector3 Position
		{
			get
			{
				return _position;
			}
			set
			{
				_position = value;
				// Every write recomputes the block coordinate, so Position3I always matches the
				// float position.
				Position3I = Vector3i.Unity2MapPosition(_position);
			}
		}

		public void SetServerPosition(pMapPosition mapPosition)
		{
			// Only the chunk's x and z are taken.
			ServerChunkPosition = new Vector2i(mapPosition.chunk_position.x, mapPosition.chunk_position.z);
			ServerLocalPosition = new Vector3(mapPosition.x, mapPosition.y, mapPosition.z);
		}

		public void SetServerPosition(Vector3 mapPosition)
		{
			// The chunk comes from the block position, while the local part keeps the float
			// position.
			ServerChunkPosition = Chunk.ToChunkPosition(Vector3i.Unity2MapPosition(mapPosition));
			ServerLocalPosition = Chunk.ToLocalPosition(mapPosition);
		}

		public Vector2i ServerChunkPosition { get; private set; }
		public Vector3 ServerLocalPosition { get; private set; }

		public AABB ServerPositionBoundingBox
		{
			get
			{
				// Combines both parts into an integer block position, so the box snaps to whole
				// blocks. With width 0.6, X spans worldX-0.3 to worldX+0.3 and Y spans worldY to
				// worldY+Height. The box is taken from AABB.AABBPool rather than allocated here.
				Vector3i worldPosition = Chunk.ToWorldPosition(ServerChunkPosition, Vector3i.Unity2MapPosition(ServerLocalPosition));
				return AABB.AABBPool.GetAABB(worldPosition.X - HalfWidth, worldPosition.Y, worldPosition.Z - HalfWidth, worldPosition.X + HalfWidth, worldPosition.Y + Height, worldPosition.Z + HalfWidth);
			}
		}

		public Vector3i Position3I { get; protected set; }

		public Vector3 Motion { get; set; }

		public IMap Map { get; set; }

		public bool Enabled { get; set; }

		public virtual bool IsGrounded { get; set; }

		public bool IsCollidedHorizontally { get; set; }
		public bool IsCollidedVertically { get; set; }
		public virtual bool IsSneaking { get; set; }
		public virtual bool IsGravity { get; set; }

		public float FallDistance { get; set; }
		public virtual float StepHeight { get { return 1.0F; } }

		public bool IsInCobweb
		{
			get { return Map.GetBlockMaterial(Position3I.X, Position3I.Y, Position3I.Z) == Planet.Model.Map.Block.Material.BlockMaterial.Web; }
		}

		public void SetPositionAndBounds(Vector3 position)
		{
			Position = position;
			// The box is centred on x and z and rises from the feet. A player at (10,5,10) with
			// HalfWidth 0.3 and Height 1.8 gets a box from (9.7,5,9.7) to (10.3,6.8,10.3).
			BoundingBox.SetBounds(position.x - HalfWidth, position.y, position.z - HalfWidth,
								  position.x + HalfWidth, position.y + Height, position.z + HalfWidth);
		}

		public virtual void CalculateFallDistance(float motionY)
		{
		}
	}
}
