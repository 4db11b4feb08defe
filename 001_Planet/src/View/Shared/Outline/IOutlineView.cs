/*
 * Pooled outline view that can be anchored to a transform.
 */
using Planet.Tools.Pool;
using Planet.View.Game.Shared;
using Uniject;
using Uniject.Interface;

namespace Planet.View.Shared.Outline
{
	public interface IOutlineView : ITestableComponent, IPoolable, IReleasable, IRuntimeInstantiatedItem
	{
		void SetAnchor(ITransform transform);
	}
}
