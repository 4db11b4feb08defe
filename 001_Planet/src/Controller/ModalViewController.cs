/*
 * Runs modal windows layered over the regular view stack. Showing one tells the top regular view
 * that a modal opened, hides the current top modal, pushes itself onto the modal stack, then shows
 * its view, subscribes and applies the banner offset. A normal close pops it only when it is the
 * top modal, re-shows the modal beneath and tells the top regular view it closed. A forced close
 * skips all of that and only hides.
 */
using System.Linq;
using Planet.View;
using Uniject.Impl;
using Uniject.Interface;
using Planet.Controller.Shared.AdsTools;

namespace Planet.Controller
{
    public abstract class ModalViewController : OffsettableViewController, IModalBaseViewController
    {
        protected readonly IModalViewStack ModalViewStack;

        protected ModalViewController(IViewStack viewStack, IModalViewStack modalViewStack,
            IAdsToolsController adsToolsController, IOffsettableView view) : base(viewStack, adsToolsController, view)
        {
            ModalViewStack = modalViewStack;

            // Modal windows do not show the close-ads button.
            ShowsCloseAdsButton = false;
        }

        public override void ShowView(bool nonStackable)
        {
            if (ViewStack.Any())
            {
                ViewStack.Peek().OnModalWindowShown();
            }

            // The previous modal is only hidden and stays on the stack, so closing this one can
            // show it again.
            if (ModalViewStack.Any())
            {
                ((ModalViewController)ModalViewStack.Peek()).Hide();
            }

            ModalViewStack.Push(this);

            ProcessEscape(true);
            // The regular stack depth is passed to the view, so the modal is placed relative to
            // the screens beneath it.
            View.Show(ViewStack.Count);
            Subscribe();

            SetAdsState();
            
            if (AdsToolsController.BannerAdsEnabled && AdsToolsController.BannerConfiguration != null)
            {
                // A null banner configuration is treated the same as disabled banners: no offset.
                SetOffset(AdsToolsController.BannerConfiguration.First, AdsToolsController.BannerConfiguration.Second);
            }
            else
            {
                SetOffset(0, Ads.AdsManager.OffsetDirection.None);
            }
        }

        public override void Close(bool forcibly = false)
        {
            var isLastModalWindow = ModalViewStack.Peek() == this;
            if (!forcibly)
            {
                if (isLastModalWindow)
                {
                    var controller = (ModalViewController)ModalViewStack.Pop();
                    if (ModalViewStack.Any())
                    {
                        ((IViewController)ModalViewStack.Peek()).ShowView();
                    }
                    controller.Hide();
                }

                if (ViewStack.Any())
                {
                    ViewStack.Peek().OnModalWindowClosed();
                }
            }

            // A window that is not the top modal is hidden in place and stays on the modal stack.
            if (!isLastModalWindow || forcibly)
            {
                Hide();
            }

            // Close callbacks run only on a normal close, never on a forced one.
            if (!forcibly)
            {
                OnClosed();
            }
        }
    }
}
