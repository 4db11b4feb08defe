/*
 * Pooled item for one MiscStatsType entry, set up with a start and end tick and refreshed with the
 * current tick.
 */
using Planet.Enums.View;
using Planet.Tools.Pool;
using Planet.View.Game.Shared;
using Uniject;
using Uniject.Interface;

namespace Planet.View.Shared.MiscStatsItem
{
	public interface IMiscStatsItem : IRuntimeInstantiatedItem, IPoolable, ITestableComponent, IReleasable
	{
		void Initialize(ITransform parent, MiscStatsType type, long initializationTick, long tillTick);
		void Update(long currentTick);
	}
}
