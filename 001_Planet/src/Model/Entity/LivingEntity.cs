/*
 * Adds health and fall notifications to Entity. Health raises HealthsChanged only when the value
 * actually changes. DamageEntity subtracts the damage and then calls the OnEntityDamaged hook.
 * Fall rounds the distance up before raising EntityFalling.
 */
using System;
using Planet.Model.Map;
using UnityEngine;

namespace Planet.Model.Entity
{
	public abstract class LivingEntity : Entity, ILivingEntity
	{
		private int _health;

		protected LivingEntity(IMap map)
			: base(map)
		{
		}

		public event Action<int> EntityFalling;
		public event Action<int> HealthsChanged;

		/// <summary>
		/// Health is never clamped, so damage past zero leaves a negative value, which still counts
		/// as not alive.
		/// </summary>
		public bool IsAlive { get { return _health > 0; } }

		public int Health
		{
			get { return _health; }
			set
			{
				// Assigning the current value does nothing, so DamageEntity(0) raises no
				// HealthsChanged but still calls OnEntityDamaged.
				if (_health == value)
					return;
				_health = value;
				OnHealthsChanged(value);
			}
		}

		public void DamageEntity(int damage)
		{
			Health -= damage;
			OnEntityDamaged();
		}

		protected virtual void OnEntityDamaged()
		{
		}

		public override void Fall(float fallBlockCount)
		{
			// Rounds up, so a fall of 2.1 blocks is reported as 3.
			OnEntityFalling(Mathf.CeilToInt(fallBlockCount));
		}

		private void OnEntityFalling(int fallBlockCount)
		{
			// Copying the handler first means an unsubscribe between the null check and the call
			// cannot null it.
			var fallingEventHandler = EntityFalling;
			if (fallingEventHandler != null)
				fallingEventHandler(fallBlockCount);
		}

		protected virtual void OnHealthsChanged(int value)
		{
			var handler = HealthsChanged;
			if (handler != null)
				handler(value);
		}
	}
}
