/*
 * Passes HUD media-share commands straight through to the view, and re-raises the view's actions
 * through its own ActionPerformed event. The service is read only when the widget is shown, so the
 * view opens matching the current recording state.
 */
using System;
using Planet.Service.MediaShare;
using Planet.View.Game.HUD.MediaShare;
using UnityEngine;

namespace Planet.Controller.Game.HUD.MediaShare {
    /// <inheritdoc cref="IMediaShareController" />
    internal class MediaShareController : WidgetController, IMediaShareController {

        private readonly IMediaShareService _mediaShareService;

        /// <summary>
        /// Reference to the view.
        /// </summary>
        private readonly IMediaShareView _view;

        /// <summary>
        /// Action performed for the model.
        /// </summary>
        public event Action<MediaShareAction> ActionPerformed;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="view">View.</param>
        /// <param name="mediaShareService">Media share service.</param>
        public MediaShareController(IMediaShareView view, IMediaShareService mediaShareService) : base(view) {
            _view = view;
            _mediaShareService = mediaShareService;
            // Subscribing in the constructor means every action the view raises reaches
            // ActionPerformed for as long as this controller exists.
            _view.ActionPerformed += ViewOnActionPerformed;
        }

        /// <inheritdoc />
        public void EnableRecordingVideo() {
            _view.EnableRecordingVideo();
        }

        /// <inheritdoc />
        public void ResetVideoRecording() {
            _view.ResetVideoRecording();
        }

        /// <inheritdoc />
        public void SetOffset(bool enable) {
            _view.SetOffset(enable);
        }

        /// <inheritdoc />
        public void SetParent(Transform parent) {
            _view.SetParent(parent);
        }

        /// <inheritdoc />
        public void StopRecording() {
            _view.StopRecording();
        }

        /// <inheritdoc />
        public void Disable() {
            _view.Disable();
        }

        /// <inheritdoc />
        public override void ShowView() {
            // The recording flag is read from the service at each show, so the view reflects
            // recording that started or stopped while it was hidden.
            _view.Show(_mediaShareService.IsVideoRecording);
        }

        /// <summary>
        /// Handler of view action perform.
        /// </summary>
        /// <param name="mediaShareAction">Action.</param>
        private void ViewOnActionPerformed(MediaShareAction mediaShareAction) {
            // Routes through the virtual OnActionPerformed so a subclass can intercept or change
            // how view actions are re-raised.
            OnActionPerformed(mediaShareAction);
        }

        /// <summary>
        /// Action performed.
        /// </summary>
        protected virtual void OnActionPerformed(MediaShareAction mediaShareAction) {
            // The null-conditional invoke makes this a no-op when nobody has subscribed.
            ActionPerformed?.Invoke(mediaShareAction);
        }
    }
}
