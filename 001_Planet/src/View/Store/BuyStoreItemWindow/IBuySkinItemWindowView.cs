/*
 * Dialog window for buying a skin item, shown with the pack texture and offset.
 */
using Planet.Model.Store;
using Planet.View.Shared.Windows.DialogWindow;
using UnityEngine;

namespace Planet.View.Store.BuyStoreItemWindow
{
	public interface IBuySkinItemWindowView : IDialogWindowView
	{
		void Show(IExchangeStoreItem exchangeStoreItem, Texture2D skinPackTexture, Vector2 textureOffset);
	}
}
