/*
 * Defines the base entity contract and three contracts built on it. IEntity holds position,
 * rotation, motion, collision flags and fall state. It carries two position views: a settable
 * Position, and a server-side chunk position with a local offset set through either
 * SetServerPosition overload. ILivingEntity adds health and int-carrying events, ILivingMapEntity
 * adds a Dead flag and an attack-permission check, and IMapEntity adds visibility.
 */
using System;
using Planet.Model.Map;
using Planet.Tools.Map;
using protocol;
using UnityEngine;

namespace Planet.Model.Entity
{
	public interface IEntity
	{
		long Id { get; set; }

		AABB BoundingBox { get; }

		Vector3 Rotation { get; set; }

		Vector3 Position { get; set; }

		Vector3i Position3I { get; }

		bool Enabled { get; set; }

		Vector3 Motion { get; set; }

		IMap Map { get; set; }

		bool IsGrounded { get; set; }

		bool IsCollidedHorizontally { get; set; }

		bool IsCollidedVertically { get; set; }

		bool IsSneaking { get; set; }

		bool IsGravity { get; set; }

		void SetPositionAndBounds (Vector3 position);

		void Fall (float fallBlockCount);

		void CalculateFallDistance (float motionY);

		float FallDistance { get; set; }

		float StepHeight { get; }

		float Height { get; }

		float Width { get; }

		bool IsInCobweb { get; }

		Vector2i ServerChunkPosition { get; }

		Vector3 ServerLocalPosition { get; }

		AABB ServerPositionBoundingBox { get; }

		void SetServerPosition (pMapPosition mapPosition);

		void SetServerPosition (Vector3 mapPosition);
	}

	public interface ILivingEntity : IEntity
	{
		int Health { get; set; }

		bool IsAlive { get; }

		void DamageEntity (int damage);

		event Action<int> EntityFalling;

		event Action<int> HealthsChanged;
	}

	public interface ILivingMapEntity : IMapEntity, IEntity
	{
		bool Dead { get; set; }

		/// <summary>
		/// The permission state is a byte, the same type as IChunk.AttackMobsAllowed.
		/// </summary>
		bool CanBeAttacked (byte playerChunkAttackMobAllowedState);
	}

	public interface IMapEntity : IEntity
	{
		bool IsVisible { get; set; }
	}
}
