using System.Collections.Generic;
using Planet.Controller.Audio;
using Planet.Enums.LangResources;
using Planet.Tools.NGUIExtensions;
using Planet.View.Game.HUD.Notifications;
using Uniject.Interface;

namespace Planet.Controller.Game.HUD.Notifications {
    /// <inheritdoc cref="INotificationsController" />
    internal class NotificationsController : ViewController, INotificationsController {

        private readonly IAudioController _audioController;

        /// <summary>
        /// Reference to the view.
        /// </summary>
        private readonly INotificationsView _view;

        private string _lastMessage;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="view">View.</param>
        /// <param name="audioController">AudioController for playing notification sound</param>
        public NotificationsController(INotificationsView view, IAudioController audioController) : base(view) {
            _view = view;
            _audioController = audioController;
        }

        /// <summary>
        /// The view is the game's own and goes with it.
        /// </summary>
        public override IList<IReleasable> Release() {
            var releasables = base.Release();
            releasables.Add(_view);
            return releasables;
        }

        /// <inheritdoc />
        public void Initialize(AnchorAdvanced anchorAdvanced) {
            _view.Initialize(anchorAdvanced);
        }

        /// <inheritdoc />
        public void ShowGoalComplete() {
            _view.ShowCenterLabelMessage(Tutorial.GoalComplete);
        }

        /// <inheritdoc />
        public void ShowTopLabelMessage(string message, bool fade = true, bool sound = true) {
            // A repeated message is skipped unless the view is still fading, which stops the same
            // text replaying its sound every call.
            if (_view.IsFade || _lastMessage != message) {
                _lastMessage = message;
                // Do not fade if message is empty.
                if (string.IsNullOrEmpty(message)) {
                    // An empty message clears the label, so it neither fades nor plays the
                    // notification sound.
                    fade = sound = false;
                }
                _view.ShowTopLabelMessage(message, fade);
                if (sound) {
                    _audioController.PlayNotification();
                }
            }
        }
    }
}
