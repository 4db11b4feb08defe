/*
 * Declares the media share widget, which exposes MediaShareAction values and controls video
 * recording, offset, parent transform and disabling.
 */
using System;
using Planet.View.Game.HUD.MediaShare;
using UnityEngine;


namespace Planet.Controller.Game.HUD.MediaShare
{
public interface IMediaShareController : IWidgetController
  {
    event Action<MediaShareAction> ActionPerformed;

    void EnableRecordingVideo();

    void ResetVideoRecording();

    void SetOffset(bool enable);

    void SetParent(Transform cachedTransform);

    void StopRecording();
    
    void Disable();
  }
}
