/*
 * Internal buy window shown with an exchange item and an amount, raising Closed with a button type
 * and an int.
 */
using System;
using Planet.Enums.View;
using Planet.Model.Store;
using Planet.View.Shared.Windows.DialogWindow;

namespace Planet.View.Store.BuyStoreItemWindow.BuyQuantitativeStoreItemWindow
{
	internal interface IBuyQuantitativeStoreItemWindowView : IBuyStoreItemWindowView
	{
		event Action<WindowButtonType, int> Closed;

		void Show(IExchangeStoreItem exchangeStoreItem, int amount);
	}
}
