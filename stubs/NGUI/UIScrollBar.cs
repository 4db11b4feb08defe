// Stand-in for the UI kit (NGUI): UIScrollBar, the bar that shows and drives a scroll view's position.
using UnityEngine;

/// <summary>A slider whose thumb is <see cref="barSize"/> (0..1) of the bar; value 0..1 is the scroll position.</summary>
public class UIScrollBar : UISlider
{
    [SerializeField] protected float mSize = 1f;

    public float barSize
    {
        get => mSize;
        set { float v = Mathf.Clamp01(value); if (mSize != v) { mSize = v; ForceUpdate(); } }
    }
}
