/*
 * Pooled view for one reward store item under a parent. It exposes the item and its height and
 * raises Clicked with an IRewardStoreItem.
 */
using System;
using Planet.Model.Store;
using Planet.Tools.Pool;
using Planet.View.Game.Shared;
using Uniject;
using Uniject.Interface;

namespace Planet.View.Store.RewardItem
{
	public interface IRewardStoreItemView : IRuntimeInstantiatedItem, IPoolable, ITestableComponent, IReleasable
	{
		event Action<IRewardStoreItem> Clicked;
		IRewardStoreItem StoreItem { get; }
		int Height { get; }

		void Initialize(ITransform parent, IRewardStoreItem model);
	}
}
