/*
 * A survival-mode touch controller whose behavior comes entirely from TouchInputController. It
 * adds only the ISurvivalTouchInputController type that SurvivalUserInputService casts to.
 */
using Planet.Controller;
using Planet.View.Game.HUD.Controls;

namespace Planet.Service.UserInput
{
    public class SurvivalTouchInputController : TouchInputController, ISurvivalTouchInputController
    {
        public SurvivalTouchInputController(IControlsView controlsView,
                                            IDelayedStartLauncher delayedStartLauncher,
                                            IFingerInputService fingerInputService)
            : base(controlsView, delayedStartLauncher, fingerInputService)
        {
        }
    }
}
