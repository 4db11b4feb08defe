/*
 * HUD widget for screenshots and video recording. ActionPerformed reports a MediaShareAction, and
 * the methods show it, start and stop recording, blink its button, set its offset and parent, or
 * disable it.
 */
using System;
using UnityEngine;
using Uniject;
using Uniject.Interface;

namespace Planet.View.Game.HUD.MediaShare
{
    public interface IMediaShareView : IWidgetView
    {
        event Action<MediaShareAction>          ActionPerformed;

        void        EnableRecordingVideo();
        void        ResetVideoRecording();
        void        SetOffset(bool enable);
        void        SetParent(Transform parent);
        void        Show(bool isVideoRecording);
        void        StartBlinkingButton();
        void        StopBlinkingButton();
        void        StopRecording();
        void        Disable();
    }

    /// <summary>
    /// Explicit values 0 to 3 with None last, so default(MediaShareAction) is TakeScreenshot, not
    /// None.
    /// </summary>
    public enum MediaShareAction
    {
        TakeScreenshot       = 0,
        StartRecording       = 1,
        StopRecording        = 2,
        None                 = 3
    }
}
