// Stand-in for the UI kit (NGUI): UISlider, a progress bar the player drags.
using UnityEngine;

/// <summary>A draggable bar: setting <see cref="UIProgressBar.value"/> is what a drag does (runs onChange).</summary>
public class UISlider : UIProgressBar
{
}
