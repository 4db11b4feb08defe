// Stand-in for the UI kit (NGUI): UIBasicSprite, what sprites and textures share (fill, flip, draw type).
using UnityEngine;

/// <summary>Image widget state: draw type, flip and fill amount. Nothing is drawn.</summary>
public abstract class UIBasicSprite : UIWidget
{
    public enum Type { Simple, Sliced, Tiled, Filled, Advanced }
    public enum Flip { Nothing, Horizontally, Vertically, Both }

    [SerializeField] protected Type mType = Type.Simple;
    [SerializeField] protected Flip mFlip = Flip.Nothing;
    [SerializeField] protected float mFillAmount = 1f;

    public virtual Type type { get => mType; set { if (mType != value) { mType = value; MarkAsChanged(); } } }
    public Flip flip { get => mFlip; set { if (mFlip != value) { mFlip = value; MarkAsChanged(); } } }
    /// <summary>How much of a Filled sprite shows, 0..1.</summary>
    public float fillAmount
    {
        get => mFillAmount;
        set { float v = Mathf.Clamp01(value); if (mFillAmount != v) { mFillAmount = v; MarkAsChanged(); } }
    }
}
