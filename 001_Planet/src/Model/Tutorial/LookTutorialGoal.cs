/*
 * Completes the look goal once the angles between successive look rotations add up to
 * RequiredAngle, so turning back and forth counts as well as turning one way.
 */
using Planet.Enums;
using Planet.Enums.LangResources;
using Planet.Service.UserInput;
using UnityEngine;

namespace Planet.Model.Tutorial
{
    /// <summary>
    /// Look around: reached once the player's look input has turned the view RequiredAngle
    /// degrees in all.
    /// </summary>
    public class LookTutorialGoal : TutorialGoal
    {
        public const float RequiredAngle = 90f;

        private readonly IUserInputService _userInputService;
        private Quaternion? _lastRotation;
        private float _turned;

        public LookTutorialGoal(IUserInputService userInputService)
            : base(TutorialGoalType.Look, LangTable.Get("Look", "Tutorial"))
        {
            _userInputService = userInputService;
        }

        public override void Unsubscribe()
        {
            _userInputService.Look -= UserInputServiceOnLook;
        }

        protected override void Subscribe()
        {
            // Resetting on subscribe lets the goal count from zero each time it is started.
            _lastRotation = null;
            _turned = 0f;
            _userInputService.Look += UserInputServiceOnLook;
        }

        private void UserInputServiceOnLook(Quaternion rotation)
        {
            // The first rotation after subscribing only sets the reference; three turns of 35
            // degrees after it give 105 and complete.
            if (_lastRotation != null)
            {
                _turned += Quaternion.Angle(_lastRotation.Value, rotation);
            }

            _lastRotation = rotation;

            if (_turned >= RequiredAngle)
            {
                Complete();
            }
        }
    }
}
