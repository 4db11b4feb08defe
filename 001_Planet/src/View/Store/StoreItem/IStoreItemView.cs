/*
 * Pooled view for one store item under a parent, with a purchased amount and count defaulting to
 * -1, raising Clicked with an IStoreItem.
 */
using System;
using Planet.Model.Store;
using Planet.Tools.Pool;
using Planet.View.Game.Shared;
using Uniject;
using Uniject.Interface;

namespace Planet.View.Store.StoreItem
{
	public interface IStoreItemView : IRuntimeInstantiatedItem, IPoolable, ITestableComponent, IReleasable
	{
		event Action<IStoreItem> Clicked;
		IStoreItem StoreItem { get; }

		void Initialize(ITransform parent, IStoreItem model, int purchasedAmount = -1, int count = -1);
	}
}
