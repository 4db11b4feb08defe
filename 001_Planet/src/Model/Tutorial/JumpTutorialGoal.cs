/*
 * Completes the jump goal a set delay after the first jump press, handing the wait to the
 * delayed-start launcher.
 */
using Planet.Controller;
using Planet.Enums;
using Planet.Enums.LangResources;
using Planet.Service.UserInput;

namespace Planet.Model.Tutorial
{
    /// <summary>
    /// Jump: reached a moment after the player presses jump, so the jump is seen to its end.
    /// </summary>
    public class JumpTutorialGoal : TutorialGoal
    {
        /// <summary>
        /// The delay passed to PerformAction before Complete runs.
        /// </summary>
        public const long CompleteDelay = 500;

        private readonly IDelayedStartLauncher _delayedStartLauncher;
        private readonly IUserInputService _userInputService;

        public JumpTutorialGoal(IUserInputService userInputService, IDelayedStartLauncher delayedStartLauncher)
            : base(TutorialGoalType.Jump, LangTable.Get("Jump", "Tutorial"))
        {
            _userInputService = userInputService;
            _delayedStartLauncher = delayedStartLauncher;
        }

        public override void Unsubscribe()
        {
            _userInputService.FlyUp -= UserInputServiceOnFlyUp;
        }

        protected override void Subscribe()
        {
            _userInputService.FlyUp += UserInputServiceOnFlyUp;
        }

        private void UserInputServiceOnFlyUp(bool state)
        {
            // Events with state false are ignored, so only a true state starts the countdown.
            if (!state)
            {
                return;
            }

            // Unsubscribing before scheduling stops further presses during the delay from
            // scheduling Complete again.
            Unsubscribe();
            _delayedStartLauncher.PerformAction(() => Complete(), CompleteDelay, true, false);
        }
    }
}
