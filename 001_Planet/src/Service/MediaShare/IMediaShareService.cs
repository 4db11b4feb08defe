using System;
using Planet.Tools.Map;
using Planet.View.Game.HUD.MediaShare;
using UnityEngine;

namespace Planet.Service.MediaShare
{
    /// <summary>
    /// Screenshots (and, where the platform can, video) of the game for sharing.
    /// </summary>
    public interface IMediaShareService
    {
        /// <summary>
        /// The share action the player started; None again once the screenshot window closes.
        /// </summary>
        MediaShareAction InitiatedMediaShareAction { get; set; }

        bool IsRecordingSupported { get; }

        bool IsVideoRecording { get; }

        /// <summary>
        /// A capture finished and its window is about to show.
        /// </summary>
        event Action PrepareForScreenshotTaken;

        /// <summary>
        /// The screenshot window closed: the message typed, the picture, and whether to share it.
        /// </summary>
        event Action<string, Texture2D, bool> ScreenshotTaken;

        void ClosePostScreenshotWindow();

        void StartRecordingVideo();

        void StopRecordingVideo(Vector2i chunkCoords);

        void TakeScreenshot();
    }
}
