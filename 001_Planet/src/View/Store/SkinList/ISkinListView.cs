/*
 * Skin list screen contract. It raises events for buying a skin pack, picking a drop-down item and
 * asking for more coins, and exposes parent transforms for the drop-down and the skin items.
 * Update refreshes it with coins, the current pack, its items and the current skin id.
 */
using System;
using System.Collections.Generic;
using Planet.Model.Store;
using Planet.View.Shared;
using Planet.View.Shared.DropDown.DropDownItem;
using Planet.View.Store.SkinList.SkinListItem;
using Uniject;
using Uniject.Interface;

namespace Planet.View.Store.SkinList
{
	public interface ISkinListView : IInteractableView, ITestableComponent, IReleasable
	{
		event Action BuySkinPackButtonClicked;
		event Action<IExchangeStoreItem> DropDownItemClicked;
		ITransform DropDownTransform { get; }
		ITransform ItemsTransform { get; }
		event Action MoreCoinsButtonClicked;
		void DisableMoreCoinsButton();
		void EnableRegistrationMode(bool state = true);
		void SetBackButtonLabelText(string text, bool showLabel);
		/// <summary>
		/// Takes ready-built drop-down items typed over IExchangeStoreItem.
		/// </summary>
		void SetDropDownListItems(List<IDropDownItem<IExchangeStoreItem>> list);
		void SetSelectedItem(ISkinListItem exchangeStoreItem);

		void Update(long coins, IExchangeStoreItem skinPack,
			List<ISkinListItem> skinListItems, int currentSkinId, bool reset = false);
	}
}
