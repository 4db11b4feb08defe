/*
 * Models the local player. Its position also tracks the current chunk. Several properties scan the
 * blocks under the bounding box for lava, fire or one specific block id. Falling runs through
 * CalculateFallDistance, which adds up downward motion while airborne and, on landing, hands the
 * total to Fall. Fall forwards it to LivingEntity only when gravity applies. Step height depends
 * on the injected options, the id on the account, and the poison checks on the status-effect
 * table.
 */
using System;
using System.Collections.Generic;
using Planet.Enums;
using Planet.Model.Map;
using Planet.Model.Map.Block;
using Planet.Model.Map.Block.Material;
using Planet.Model.Options;
using Planet.Model.StatusEffects;
using Planet.Tools.Map;
using UnityEngine;
using protocol;

namespace Planet.Model.Entity
{
	public class Player : LivingEntity, IPlayer
	{
		private const int DefaultMinTimeBetweenMoveActionMilliseconds = 1000;
		private readonly IOptions _options;
		private readonly IAccount _account;
		public const float MaxFallSpeed = 20f;

		public Player(IMap map, IOptions options, IAccount account)
			: base(map)
		{
			_options = options;
			_account = account;
			MinTimeBetweenMoveActionMilliseconds = DefaultMinTimeBetweenMoveActionMilliseconds;
			// Starts empty. IsFoodPoisoned and IsPoisoned only test whether a key is present.
			StatusEffects = new Dictionary<pStatusEffectType, StatusEffect>();
		}

		public float SpeedMultiplier { get; set; }
		public bool InBattle { get; set; }
		public int MinTimeBetweenMoveActionMilliseconds { get; set; }

		public Vector3 EyeOffset { get { return new Vector3(0, 1.6F, 0); } }

		/// <summary>
		/// False while IsInWater or IsInLava is true; both probe the map around the current block
		/// position.
		/// </summary>
		public bool CanReceiveFallDamage
		{
			get { return !(IsInWater || IsInLava); }
		}

		public event Action EntityDamaged;

		public override float Width { get { return 0.6f; } }

		protected override void OnEntityDamaged()
		{
			if (EntityDamaged != null)
				EntityDamaged();
		}

		public override void Fall(float fallBlockCount)
		{
			// With gravity off the fall is dropped, though CalculateFallDistance still resets
			// FallDistance to zero afterwards.
			if (IsGravity)
				base.Fall(fallBlockCount);
		}

		public override float Height { get { return 1.8f; } }
		/// <summary>
		/// AutoJump allows stepping up a full block; without it the step is half a block.
		/// </summary>
		public override float StepHeight { get { return _options.AutoJump ? 1.0f : 0.5f; } }

		public Quaternion Rotation { get; set; }

		public override Vector3 Position
		{
			get
			{
				return base.Position;
			}
			set
			{
				// The base setter runs first, so Position3I is already current when ChunkPosition
				// is derived from it.
				base.Position = value;
				ChunkPosition = Chunk.ToChunkPosition(Position3I);
			}
		}

		public bool IsOnLadderOrOnVines
		{
			get
			{
				// Samples a single block: x and z are floored from Position and y from the box's
				// lowest point. It matches either the Ladder id or 106.
				var x = Mathf.FloorToInt(Position.x);
				var y = Mathf.FloorToInt(BoundingBox.MinY);
				var z = Mathf.FloorToInt(Position.z);
				var blockId = Map.GetBlockData(x, y, z).Id;
				return blockId == (byte)BlockIdEnum.Ladder || blockId == 106;
			}
		}

		public bool IsFlammable
		{
			get
			{
				// The 0.001 inset keeps a box edge that lies exactly on a block boundary from
				// pulling in the neighbouring block. A MaxX of 11.0 becomes 10.999 and floors to
				// 10.
				var minx = Mathf.FloorToInt(BoundingBox.MinX + 0.001f);
				var miny = Mathf.FloorToInt(BoundingBox.MinY + 0.001f);
				var minz = Mathf.FloorToInt(BoundingBox.MinZ + 0.001f);
				var maxx = Mathf.FloorToInt(BoundingBox.MaxX - 0.001f);
				var maxy = Mathf.FloorToInt(BoundingBox.MaxY - 0.001f);
				var maxz = Mathf.FloorToInt(BoundingBox.MaxZ - 0.001f);

				for (var x = minx; x <= maxx; ++x)
				{
					for (var z = minz; z <= maxz; ++z)
					{
						// The chunk is fetched once per x,z column, and the world y is used
						// unchanged as the local y.
						var currentChunk = Map.GetChunk(Chunk.ToChunkPosition(x, z));
						var localPos = Chunk.ToLocalPosition(x, 0, z);
						for (int y = miny; y <= maxy; ++y)
						{
							localPos = new Vector3i(localPos.X, y, localPos.Z);
							var block = Map.GetBlock(currentChunk.GetBlockData(localPos.X, localPos.Y, localPos.Z).Id);
							if (block != null && (block.Material == BlockMaterial.Lava || block.Material == BlockMaterial.Fire))
								return true;
						}
					}
				}
				return false;
			}
		}

		public bool IsBoundingBoxInLava
		{
			get
			{
				// Uses a larger inset than IsFlammable: 0.1 sideways and 0.4 vertically. For a box
				// from (9.7,5,9.7) to (10.3,6.8,10.3), this scans x and z from 9 to 10 and y from
				// 5 to 6.
				var minx = Mathf.FloorToInt(BoundingBox.MinX + 0.1f);
				var miny = Mathf.FloorToInt(BoundingBox.MinY + 0.4f);
				var minz = Mathf.FloorToInt(BoundingBox.MinZ + 0.1f);
				var maxx = Mathf.FloorToInt(BoundingBox.MaxX - 0.1f);
				var maxy = Mathf.FloorToInt(BoundingBox.MaxY - 0.4f);
				var maxz = Mathf.FloorToInt(BoundingBox.MaxZ - 0.1f);

				for (var x = minx; x <= maxx; ++x)
				{
					for (var z = minz; z <= maxz; ++z)
					{
						var currentChunk = Map.GetChunk(Chunk.ToChunkPosition(x, z));
						var localPos = Chunk.ToLocalPosition(x, 0, z);
						for (int y = miny; y <= maxy; ++y)
						{
							localPos = new Vector3i(localPos.X, y, localPos.Z);
							var block = Map.GetBlock(currentChunk.GetBlockData(localPos.X, localPos.Y, localPos.Z).Id);
							if (block != null && block.Material == BlockMaterial.Lava)
								return true;
						}
					}
				}

				return false;
			}
		}

		public bool IsCollidedWithCactus
		{
			get
			{
				var minx = Mathf.FloorToInt(BoundingBox.MinX + 0.001f);
				// MinY is moved down rather than up, so feet resting exactly at y 5.0 also scan
				// block 4 beneath them.
				var miny = Mathf.FloorToInt(BoundingBox.MinY - 0.001f);
				var minz = Mathf.FloorToInt(BoundingBox.MinZ + 0.001f);
				var maxx = Mathf.FloorToInt(BoundingBox.MaxX - 0.001f);
				var maxy = Mathf.FloorToInt(BoundingBox.MaxY - 0.001F);
				var maxz = Mathf.FloorToInt(BoundingBox.MaxZ - 0.001f);

				for (var x = minx; x <= maxx; ++x)
				{
					for (var z = minz; z <= maxz; ++z)
					{
						var currentChunk = Map.GetChunk(Chunk.ToChunkPosition(x, z));
						var localPos = Chunk.ToLocalPosition(x, 0, z);
						for (int y = miny; y <= maxy; ++y)
						{
							localPos = new Vector3i(localPos.X, y, localPos.Z);
							var block = Map.GetBlock(currentChunk.GetBlockData(localPos.X, localPos.Y, localPos.Z).Id);
							// Matches the block by id 0x51 rather than by material.
							if (block != null && block.Id == 0x51)
								return true;
						}
					}
				}

				return false;
			}
		}

		public bool IsBowPulling { get; set; }
		public bool IsMoveDown { get; set; }
		/// <summary>
		/// Reads the chunk at ChunkPosition, which the Position setter keeps current.
		/// </summary>
		public bool IsInSpawnZone { get { return Map.GetChunk(ChunkPosition).IsSpawnChunk; } }
		public bool IsJumping { get; set; }
		public float MoveForward { get; set; }
		public float MoveStrafing { get; set; }

		public Vector2i ChunkPosition { get; private set; }
		public int CurrentAttackTicks { get; set; }
		public bool IsDigging { get; set; }

		public static float MaxWalkSpeedMultiplier
		{
			get { return 1f; }
		}

		/// <summary>
		/// SpeedMultiplier is 0 until something sets it, which makes this 0. With a multiplier of
		/// 1.3 it is 0.13.
		/// </summary>
		public float LandMovementFactor { get { return (0.1f * MaxWalkSpeedMultiplier) * SpeedMultiplier; } }
		public bool IsInLava { get { return Map.GetBlockMaterial(Position3I.X, Position3I.Y, Position3I.Z) == BlockMaterial.Lava || Map.GetBlockMaterial(Position3I.X, Position3I.Y + 1, Position3I.Z) == BlockMaterial.Lava; } }

		public bool IsInWater
		{
			get
			{
				// Probes a quarter block above the feet, truncated to int, so y 4.8 gives 5.05 and
				// block 5. A cauldron counts only when its Metadata is above zero, read at
				// Position3I rather than at the probed y.
				BlockMaterial blockMaterial = Map.GetBlockMaterial(Position3I.X, (int)(Position.y + 0.25F), Position3I.Z);
				return blockMaterial == BlockMaterial.Water || IsHeadInWater || (blockMaterial == BlockMaterial.Cauldron && Map.GetBlockData(Position3I).Metadata > 0);
			}
		}

		public bool IsHeadInWater { get { return Map.GetBlockMaterial(Position3I.X, Position3I.Y + 1, Position3I.Z) == BlockMaterial.Water; } }
		public bool HorizontalMovementMode { get; set; }
		public float JumpVelocity { get; set; }
		/// <summary>
		/// The id comes from the injected account, not from the value stored by the base property.
		/// </summary>
		public override long Id { get { return _account.PlayerId; } }

		public float GetCurrentRotationY()
		{
			// Converts Unity's Euler degrees to radians and wraps at one full turn, so 90 degrees
			// gives about 1.5708.
			return Rotation.eulerAngles.y * 0.01745329f % 6.283186f;
		}

		public float GetCurrentRotationX()
		{
			return Rotation.eulerAngles.x * 0.01745329f % 6.283186f;
		}

		public BlockData GetBlockStandingOn()
		{
			// Probes 0.1 below the feet, so it reads the block under the player rather than the
			// one the player occupies.
			return Map.GetBlockData(Vector3i.Unity2MapPosition(Position - new Vector3(0, 0.1F, 0)));
		}

		public CardinalDirections GetPlayerDirection()
		{
			float num = GetCurrentRotationY();
			return num.GetCardinalDirectionByRotation();
		}

		public Dictionary<pStatusEffectType, StatusEffect> StatusEffects { get; private set; }

		public bool IsFoodPoisoned
		{
			get { return StatusEffects.ContainsKey(pStatusEffectType.HUNGER); }
		}

		public bool IsPoisoned
		{
			get { return StatusEffects.ContainsKey(pStatusEffectType.POISON); }
		}

		public override void CalculateFallDistance(float motionY)
		{
			// Landing hands over the total once and resets it; a total of zero triggers no Fall.
			if (IsGrounded)
			{
				if (FallDistance > 0.0F)
				{
					Fall(FallDistance);
					FallDistance = 0.0F;
				}
				return;
			}
			else if (motionY < 0)
			{
				// motionY is negative here, so subtracting it adds its size. Three ticks at -0.5
				// give 1.5, and landing then raises EntityFalling(2) through LivingEntity.Fall.
				FallDistance = FallDistance - motionY;
				if (IsInCobweb)
				{
					// Inside a cobweb the running total is capped at 2 on each tick.
					FallDistance = Mathf.Clamp(FallDistance, 0, 2);
				}
			}
		}
	}
}
