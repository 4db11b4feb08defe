using System;
using Planet.Controller.Shared.AdsTools;
using Planet.Enums.View;
using Planet.Model.Store;
using Planet.View;
using Planet.View.Store.BuyStoreItemWindow.BuyQuantitativeStoreItemWindow;

namespace Planet.Controller.Store.BuyStoreItemWindow.BuyQuantitativeStoreItemWindow
{
    /// <summary>
    /// The purchase dialog for an item bought in a quantity: the button pressed closes it and is
    /// reported through Closed together with the amount chosen.
    /// </summary>
    internal class BuyQuantitativeStoreItemWindowController : BuyStoreItemWindowController, IBuyQuantitativeStoreItemWindowController
    {
        private readonly IBuyQuantitativeStoreItemWindowView _view;

        public BuyQuantitativeStoreItemWindowController(IViewStack viewStack, IBuyQuantitativeStoreItemWindowView view,
            IModalViewStack modalViewStack, IAdsToolsController adsToolsController)
            : base(viewStack, view, modalViewStack, adsToolsController)
        {
            _view = view;
            _view.Closed += ViewOnClosedWithAmount;
        }

        public new event Action<WindowButtonType, int> Closed;

        public new void Show(IExchangeStoreItem exchangeStoreItem)
        {
            Show(exchangeStoreItem, 1);
        }

        public void Show(IExchangeStoreItem exchangeStoreItem, int amount)
        {
            _view.Show(exchangeStoreItem, amount);
            ShowView();
        }

        public override System.Collections.Generic.IList<Uniject.Interface.IReleasable> Release()
        {
            _view.Closed -= ViewOnClosedWithAmount;
            Closed = null;
            return base.Release();
        }

        /// <summary>
        /// The button pressed closes the window first, so listeners see it closed; each listener
        /// hears one close.
        /// </summary>
        private void ViewOnClosedWithAmount(WindowButtonType windowButtonType, int amount)
        {
            Close();

            var closed = Closed;
            Closed = null;
            if (closed != null)
            {
                closed(windowButtonType, amount);
            }
        }
    }
}
