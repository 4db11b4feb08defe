using Planet.Controller.Shared.AdsTools;
using Planet.Controller.Shared.Windows.DialogWindow;
using Planet.Model.Store;
using Planet.View;
using Planet.View.Store.BuyStoreItemWindow;

namespace Planet.Controller.Store.BuyStoreItemWindow
{
    /// <summary>
    /// The purchase dialog for one exchange item: the item's name, icon and price with Buy and
    /// Close; the button pressed closes it and is reported through Closed.
    /// </summary>
    public class BuyStoreItemWindowController : DialogWindowController, IBuyStoreItemWindowController
    {
        private readonly IBuyStoreItemWindowView _view;

        public BuyStoreItemWindowController(IViewStack viewStack, IBuyStoreItemWindowView view, IModalViewStack modalViewStack,
            IAdsToolsController adsToolsController)
            : base(viewStack, view, modalViewStack, adsToolsController)
        {
            _view = view;
        }

        public void Show(IExchangeStoreItem exchangeStoreItem)
        {
            _view.Show(exchangeStoreItem);
            ShowView();
        }
    }
}
