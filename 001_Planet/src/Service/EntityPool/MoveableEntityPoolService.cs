/*
 * Base for pools of entities that move: it applies server move events to pooled views and
 * subscribes to removal events, while subclasses handle removal and updates.
 */
using Planet.Controller.Entity;
using Planet.Controller.Environment;
using Planet.Model.Entity;
using Planet.Model.Map;
using Planet.Service.Network;
using Planet.View.Entity;
using protocol;
using UnityEngine;
using Uniject;

namespace Planet.Service.EntityPool
{
	public abstract class MoveableEntityPoolService<T> : EntityPoolServiceBase<T>
		where T : class, IMapEntityView
	{
		/// <summary>
		/// Pitch and yaw are multiplied by this factor before they become the x and y rotation
		/// passed to MoveTo.
		/// </summary>
		private const float AngleScale = 1.4055399f;

		protected MoveableEntityPoolService(TestableGameObject obj, IProcessEventService processEventService,
			IEnvironmentController environmentController, IEntityFactory entityFactory)
			: base(obj, processEventService, environmentController, entityFactory)
		{
		}

		protected abstract void ProcessEventServiceOnMapEntityRemoved(long id);

		public abstract void MapEntityUpdated(pMapEntityUpdatedEvent @event);

		protected virtual void OnMapEntityMoved(long id, pMapPosition pMapPosition, float pitch = 0, float yaw = 0)
		{
			// Moves for ids that are not in the pool are dropped silently.
			if (!EntitiesPool.ContainsKey(id))
			{
				return;
			}

			EntitiesPool[id].MoveTo(Chunk.ToWorldPosition(pMapPosition), new Vector3(pitch * AngleScale, yaw * AngleScale, 0f), false);
			((IEntity)EntitiesPool[id].MapEntity).SetServerPosition(pMapPosition);
		}

		protected override void Subscribe()
		{
			ProcessEventService.MapEntityRemoved += ProcessEventServiceOnMapEntityRemoved;
		}

		protected override void Unsubscribe()
		{
			// Removes the same handler that Subscribe added, so the two calls must stay paired.
			ProcessEventService.MapEntityRemoved -= ProcessEventServiceOnMapEntityRemoved;
		}
	}
}
