/*
 * Contract for a pooled soul effect shown over an enemy view. It raises SoulDestroy with a long
 * and the concrete SoulFxView, and its tween can be killed.
 */
using System;
using Planet.Tools.Pool;
using Planet.View.Entity;
using Planet.View.Game.Shared;
using Uniject;
using Uniject.Interface;

namespace Planet.View.SFX
{
	public interface ISoulFxView : IPoolable, ITestableComponent, IRuntimeInstantiatedItem, IReleasable
	{
		event Action<long, SoulFxView> SoulDestroy;

		void KillTween();
		void ShowEnemySoul(IEnemyView enemyView, bool isShowSoul = true);
	}
}
