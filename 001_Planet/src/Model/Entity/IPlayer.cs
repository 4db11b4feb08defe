/*
 * Declares the player contract on top of ILivingEntity. It covers movement input and speed,
 * environment checks such as water, lava, ladders and cactus contact, combat and digging state,
 * and rotation and direction helpers. It also keeps a table of active status effects.
 */
using System;
using System.Collections.Generic;
using Planet.Enums;
using Planet.Model.Map;
using Planet.Model.Map.Block;
using Planet.Model.StatusEffects;
using Planet.Tools.Map;
using protocol;
using UnityEngine;

namespace Planet.Model.Entity
{
	public interface IPlayer : ILivingEntity, IEntity
	{
		Vector2i ChunkPosition { get; }

		int CurrentAttackTicks { get; set; }

		event Action EntityDamaged;

		/// <summary>
		/// This get-only Id hides the settable IEntity.Id, so a caller holding an IPlayer reference
		/// sees no setter.
		/// </summary>
		long Id { get; }

		bool InBattle { get; set; }

		bool IsDigging { get; set; }

		bool IsInLava { get; }

		bool IsInWater { get; }

		bool IsHeadInWater { get; }

		bool IsInSpawnZone { get; }

		bool IsJumping { get; set; }

		bool IsMoveDown { get; set; }

		bool IsOnLadderOrOnVines { get; }

		bool IsBowPulling { get; set; }

		float LandMovementFactor { get; }

		int MinTimeBetweenMoveActionMilliseconds { get; set; }

		float MoveForward { get; set; }

		float MoveStrafing { get; set; }

		/// <summary>
		/// This Quaternion Rotation hides the Vector3 Rotation from IEntity; which one a caller
		/// reaches depends on the static type it holds.
		/// </summary>
		Quaternion Rotation { get; set; }

		float SpeedMultiplier { get; set; }

		bool HorizontalMovementMode { get; set; }

		float JumpVelocity { get; set; }

		Vector3 EyeOffset { get; }

		bool CanReceiveFallDamage { get; }

		bool IsFlammable { get; }

		bool IsBoundingBoxInLava { get; }

		bool IsCollidedWithCactus { get; }

		BlockData GetBlockStandingOn ();

		float GetCurrentRotationX ();

		float GetCurrentRotationY ();

		CardinalDirections GetPlayerDirection ();

		/// <summary>
		/// Keyed by pStatusEffectType, so each effect type maps to at most one StatusEffect at a
		/// time.
		/// </summary>
		Dictionary<pStatusEffectType, StatusEffect> StatusEffects { get; }

		bool IsFoodPoisoned { get; }

		bool IsPoisoned { get; }
	}


}
