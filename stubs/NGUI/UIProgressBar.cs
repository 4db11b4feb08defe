// Stand-in for the UI kit (NGUI): UIProgressBar, the 0..1 value bar that sliders and scroll bars build on.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds a value in 0..1 (snapped to <see cref="numberOfSteps"/> when set). A change runs <see cref="onChange"/>
/// with <see cref="current"/> set to this bar, and fills the foreground sprite when it is a filled one.
/// </summary>
public class UIProgressBar : MonoBehaviour
{
    public delegate void OnDragFinished();

    /// <summary>The bar whose onChange list is running.</summary>
    public static UIProgressBar current;

    public List<EventDelegate> onChange = new List<EventDelegate>();
    /// <summary>Called when a drag of the bar ends.</summary>
    public OnDragFinished onDragFinished;
    /// <summary>Number of allowed values (0 or 1: any value).</summary>
    public int numberOfSteps;
    public Transform thumb;

    [SerializeField] protected UIWidget mFG;
    [SerializeField] protected UIWidget mBG;
    [SerializeField] protected float mValue = 1f;

    int mOwnerId;

    /// <summary>The kit makes bars with both sprites; a placeholder bar made without them gets them on first use.</summary>
    public UIWidget foregroundWidget { get => mFG ?? (mFG = NGUITools.AddPart<UISprite>(gameObject, "Foreground")); set { mFG = value; ForceUpdate(); } }
    public UIWidget backgroundWidget { get => mBG ?? (mBG = NGUITools.AddPart<UISprite>(gameObject, "Background")); set => mBG = value; }

    public float value
    {
        get => Snap(mValue);
        set
        {
            float v = Snap(Mathf.Clamp01(value));
            if (Mathf.Abs(mValue - v) < 1e-6f) return;
            mValue = v;
            ForceUpdate();
            UIProgressBar previous = current;
            current = this;
            try { EventDelegate.Execute(onChange); }
            finally { current = previous; }
        }
    }

    float Snap(float v) => numberOfSteps > 1 ? Mathf.Round(v * (numberOfSteps - 1)) / (numberOfSteps - 1) : v;

    /// <summary>Shows the value on the foreground (a filled sprite's fill amount).</summary>
    public virtual void ForceUpdate()
    {
        if (mFG is UIBasicSprite sp && sp.type == UIBasicSprite.Type.Filled) sp.fillAmount = value;
    }

    protected virtual void Awake()
    {
        int id = gameObject.GetInstanceID();
        if (mOwnerId != 0 && mOwnerId != id) onDragFinished = null; // a copy: delegates are not copied by the engine
        mOwnerId = id;
    }
}
