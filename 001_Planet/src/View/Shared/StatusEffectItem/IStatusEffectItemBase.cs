/*
 * Pooled item bound to a StatusEffect model under a parent transform, refreshed from a
 * StatusEffect and exposing its height.
 */
using Planet.Model.StatusEffects;
using Planet.Tools.Pool;
using Planet.View.Game.Shared;
using Uniject;
using Uniject.Interface;

namespace Planet.View.Shared.StatusEffectItem
{
	public interface IStatusEffectItemBase : IRuntimeInstantiatedItem, IPoolable, ITestableComponent, IReleasable
	{
		void Initialize(ITransform parent, StatusEffect model);
		void Update(StatusEffect statusEffect);

		float Height { get; }
		StatusEffect Model { get; }
	}
}
