using System;
using Planet.Controller.Shared.AdsTools;
using Planet.Enums;
using Planet.Enums.LangResources;
using Planet.View;
using Planet.View.Shared.SpinnerView;

namespace Planet.Controller.Shared.Spinner
{
    /// <summary>
    /// The waiting overlay. It is shown over whatever is on screen without joining the view
    /// stack. A wait the player may give up (connecting, teleporting, respawning) shows a cancel
    /// button; cancelling or Escape closes the spinner and reports Interrupted with that wait.
    /// </summary>
    public class SpinnerController : OffsettableViewController, ISpinnerController
    {
        private readonly ISpinnerView _view;
        private WaitingType _waitingType;

        public SpinnerController(IViewStack viewStack, IAdsToolsController adsToolsController, ISpinnerView view)
            : base(viewStack, adsToolsController, view)
        {
            _view = view;
            ShowsCloseAdsButton = false;
        }

        public event Action<WaitingType> Interrupted;

        protected override bool ShowAds
        {
            get { return false; }
        }

        public void Show(WaitingType waitingType = WaitingType.None, long waitingSeconds = 3)
        {
            _waitingType = waitingType;
            // Only a wait with a kind can be given up.
            var cancelText = waitingType == WaitingType.None ? null : Planet.Enums.LangResources.Windows.Cancel;
            _view.SetParameters(LangTable.Get(waitingType.ToString(), "Waiting"), waitingSeconds, cancelText);
            ShowView(true);
        }

        public override System.Collections.Generic.IList<Uniject.Interface.IReleasable> Release()
        {
            Interrupted = null;
            var releasables = base.Release();
            releasables.Add(_view);
            return releasables;
        }

        protected override void OnEscapePressed()
        {
            var waitingType = _waitingType;
            if (waitingType == WaitingType.None)
            {
                return;
            }
            Close();
            var handler = Interrupted;
            if (handler != null)
            {
                handler(waitingType);
            }
        }
    }
}
