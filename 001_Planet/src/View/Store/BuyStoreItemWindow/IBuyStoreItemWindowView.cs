/*
 * Dialog window that shows one exchange store item.
 */
using Planet.Model.Store;
using Planet.View.Shared.Windows.DialogWindow;

namespace Planet.View.Store.BuyStoreItemWindow
{
	public interface IBuyStoreItemWindowView : IDialogWindowView
	{
		void Show(IExchangeStoreItem exchangeStoreItem);
	}
}
