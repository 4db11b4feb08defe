/*
 * Base controller for views kept on a shared view stack that react to the escape key and switch an
 * ad banner. ShowView hides the current top entry, pushes this controller, subscribes to the
 * view's escape event and applies the banner state. Close pops this controller, hides it, shows
 * the newly exposed top and raises Closed. Non-stackable or forced closes skip the stack and only
 * hide. ProcessEscape keeps the escape subscription in step with ProcessingEscape, so modal
 * windows can pause and resume it without adding the handler twice.
 */
using Planet.Controller.Shared.AdsTools;
using Planet.View;
using System;

namespace Planet.Controller
{
    public abstract class InteractableViewController : ViewController, IInteractableViewController
    {
        /// <summary>
        /// Set by every ShowView call, even one that returns early, and read by Close to choose
        /// between unwinding the stack and a plain hide.
        /// </summary>
        bool _isStackable;

        /// <summary>
        /// True while OnEscapePressed is subscribed to the view's EscapePressed event.
        /// </summary>
        protected bool ProcessingEscape;

        protected InteractableViewController(IViewStack viewStack, IAdsToolsController adsToolsController, IInteractableView view)
            : base(view)
        {
            ViewStack = viewStack;
            AdsToolsController = adsToolsController;
        }

        protected IAdsToolsController AdsToolsController { get; private set; }

        /// <summary>
        /// False on an empty stack; otherwise true only if this exact instance is the top entry.
        /// </summary>
        protected bool IsOnTop
        {
            get
            {
                if (ViewStack.Count == 0)
                {
                    return false;
                }
                return ViewStack.Peek() == this;
            }
        }

		protected virtual bool ShowAds
        {
            get { return false; }
        }

        protected IViewStack ViewStack { get; private set; }

        public event Action Closed;

        public virtual void Hide()
        {
            // Unsubscribing first means a hidden controller that is still lower in the stack
            // ignores escape presses.
            ProcessEscape(false);
            base.Close(false);
        }

        public virtual void OnModalWindowClosed()
        {
            // The banner is applied again because the modal may have changed it.
            SetAdsState();
            ProcessEscape(true);
        }

        public virtual void OnModalWindowShown()
        {
            ProcessEscape(false);
        }

        public virtual void ShowView(bool nonStackable)
        {
            // Recorded before the IsShown check, so re-showing a visible view still changes how a
            // later Close behaves.
            _isStackable = !nonStackable;

            if (View.IsShown)
            {
                return;
            }

            if (!nonStackable)
            {
                if (!IsOnTop)
                {
                    if (ViewStack.Any())
                    {
                        // The previous top is hidden, not popped, so it comes back when this one
                        // closes.
                        ViewStack.Peek().Hide();
                    }

                    // Removing an older entry keeps this controller in the stack once: with stack
                    // [A, B], showing A hides B and leaves [B, A].
                    if (ViewStack.Contains(this))
                    {
                        ViewStack.Remove(this);
                    }
                    ViewStack.Push(this);
                }
            }

            ProcessEscape(true);
            base.ShowView();

            SetAdsState();
        }

        public override System.Collections.Generic.IList<Uniject.Interface.IReleasable> Release()
        {
            // Dropping subscribers and the escape handler stops a released controller from calling
            // back.
            Closed = null;
            ((IInteractableView)View).EscapePressed -= OnEscapePressed;
            return base.Release();
        }

        public override void Close(bool forcibly = false)
        {
            // On the stacked path nothing happens unless this controller is on top. A forced close
            // hides without popping and without raising Closed.
            if (ViewStack.Any() && _isStackable && !forcibly)
            {
                if (ViewStack.Peek() == this)
                {
                    // Pops this controller, which is the top, and hides it; the new top, if any,
                    // is shown again.
                    ViewStack.Pop().Hide();
                    if (ViewStack.Any())
                    {
                        ((IViewController)ViewStack.Peek()).ShowView();
                    }

                    OnClosed();
                }
            }
            else
            {
                Hide();
                if (!forcibly)
                {
                    OnClosed();
                }
            }
        }

        /// <summary>
        /// Sealed so the parameterless entry point always uses the stackable path.
        /// </summary>
        public sealed override void ShowView()
        {
            ShowView(false);
        }

        protected virtual void OnEscapePressed()
        {
            Close();
        }

        protected virtual void OnClosed()
        {
            if (Closed != null)
            {
                Closed();
            }
        }

        protected void ProcessEscape(bool process)
        {
            // A repeated call with the same flag returns early, so the handler is never added or
            // removed twice.
            if (ProcessingEscape == process)
            {
                return;
            }
            ProcessingEscape = process;

            if (process)
            {
                ((IInteractableView)View).EscapePressed += OnEscapePressed;
            }
            else
            {
                ((IInteractableView)View).EscapePressed -= OnEscapePressed;
            }
        }

		protected void SetAdsState()
        {
            if (ShowAds)
            {
                AdsToolsController.ShowBanner();
            }
            else
            {
                // When ads are off, the ads tools controller is also closed as a view, not only
                // its banner hidden.
                AdsToolsController.HideBanner();
                ((IViewController)AdsToolsController).Close(false);
            }
        }
    }
}
