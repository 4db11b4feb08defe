// Stand-in for the UI kit (NGUI): UISlider, a progress bar the player drags.
using UnityEngine;

/// <summary>
/// A draggable bar: setting <see cref="UIProgressBar.value"/> is what a drag does (runs onChange). A drag across it
/// moves the value by the pixels dragged over the background's width; letting go ends the drag.
/// </summary>
public class UISlider : UIProgressBar
{
    void OnDrag(Vector2 delta)
    {
        value += delta.x / Mathf.Max(1, backgroundWidget.width);
    }

    void OnPress(bool pressed)
    {
        if (!pressed && onDragFinished != null) onDragFinished();
    }
}
