/*
 * Store screen contract that switches store mode, updates coins and the optional remove-ads label,
 * and animates a label. It exposes parent transforms for regular and reward items and raises
 * StoreTypeChanged.
 */
using System;
using Planet.Enums.View.Store;
using Planet.View.Shared;
using Uniject;
using Uniject.Interface;

namespace Planet.View.Store
{
	public interface IStoreView : IInteractableView, ITestableComponent, IReleasable
	{
		event Action StoreTypeChanged;

		ITransform StoreItemsTransform { get; }
		ITransform RewardStoreItemsTransform { get; }
		void AnimateLabel(bool enlarge);
		void DisableMoreCoinsButton();
		void SetStoreMode(StoreType storeType);
		void Update(long coins, bool? showRemoveAdsWithAnyPurchaseLabel);
	}
}
