// Stand-in for the UI kit (NGUI): UIPanel, the container that groups widgets, fades them and clips them to a region.
using UnityEngine;

/// <summary>
/// Alpha, depth and the clip region. With clipping, <see cref="baseClipRegion"/> (centre x, y and size z, w in the
/// panel's local space) moved by <see cref="clipOffset"/> is the visible area; without it the visible area is the
/// screen. Scroll views move the panel and shift the clip offset the other way.
/// </summary>
public class UIPanel : UIRect
{
    public delegate void OnClippingMoved(UIPanel panel);

    /// <summary>Called when the clip offset changes (the panel was scrolled).</summary>
    public OnClippingMoved onClipMove;

    [SerializeField] float mAlpha = 1f;
    [SerializeField] UIDrawCall.Clipping mClipping = UIDrawCall.Clipping.None;
    [SerializeField] Vector4 mClipRange = new Vector4(0f, 0f, 300f, 200f);
    [SerializeField] Vector2 mClipSoftness = new Vector2(4f, 4f);
    [SerializeField] Vector2 mClipOffset = Vector2.zero;

    int mOwnerId;

    public override float alpha
    {
        get => mAlpha;
        set { float v = Mathf.Clamp01(value); if (mAlpha != v) { mAlpha = v; Invalidate(true); } }
    }

    public UIDrawCall.Clipping clipping
    {
        get => mClipping;
        set => mClipping = value;
    }

    /// <summary>Clip region before the offset: centre (x, y) and size (z, w).</summary>
    public Vector4 baseClipRegion
    {
        get => mClipRange;
        set { if (mClipRange != value) { mClipRange = value; Invalidate(true); } }
    }
    public Vector2 clipOffset
    {
        get => mClipOffset;
        set
        {
            if (Mathf.Abs(mClipOffset.x - value.x) > 0.001f || Mathf.Abs(mClipOffset.y - value.y) > 0.001f)
            {
                mClipOffset = value;
                onClipMove?.Invoke(this);
            }
        }
    }
    public Vector2 clipSoftness { get => mClipSoftness; set => mClipSoftness = value; }

    /// <summary>The visible region in local space: centre (x, y) and size (z, w).</summary>
    public Vector4 finalClipRegion
    {
        get
        {
            if (mClipping == UIDrawCall.Clipping.None)
                return new Vector4(mClipOffset.x, mClipOffset.y, Screen.width, Screen.height);
            return new Vector4(mClipRange.x + mClipOffset.x, mClipRange.y + mClipOffset.y, mClipRange.z, mClipRange.w);
        }
    }

    public float width => finalClipRegion.z;
    public float height => finalClipRegion.w;
    public Vector2 GetViewSize()
    {
        Vector4 r = finalClipRegion;
        return mClipping == UIDrawCall.Clipping.SoftClip ? new Vector2(r.z - mClipSoftness.x * 2f, r.w - mClipSoftness.y * 2f) : new Vector2(r.z, r.w);
    }

    /// <summary>Whether the world point falls inside the visible region.</summary>
    public bool IsVisible(Vector3 worldPos)
    {
        if (mAlpha < 0.001f) return false;
        if (mClipping == UIDrawCall.Clipping.None || mClipping == UIDrawCall.Clipping.ConstrainButDontClip) return true;
        Vector3 p = transform.InverseTransformPoint(worldPos);
        Vector4 r = finalClipRegion;
        return p.x >= r.x - r.z * 0.5f && p.x <= r.x + r.z * 0.5f && p.y >= r.y - r.w * 0.5f && p.y <= r.y + r.w * 0.5f;
    }

    public override Vector3[] worldCorners
    {
        get
        {
            Vector4 r = finalClipRegion;
            float l = r.x - r.z * 0.5f, b = r.y - r.w * 0.5f, rr = l + r.z, t = b + r.w;
            return new[]
            {
                transform.TransformPoint(new Vector3(l, b, 0f)), transform.TransformPoint(new Vector3(l, t, 0f)),
                transform.TransformPoint(new Vector3(rr, t, 0f)), transform.TransformPoint(new Vector3(rr, b, 0f)),
            };
        }
    }

    /// <summary>The panel that draws the given object: the nearest one up its parents.</summary>
    internal static UIPanel Find(Transform trans)
    {
        for (Transform t = trans; t != null; t = t.parent)
        {
            var p = t.GetComponent<UIPanel>();
            if (p != null) return p;
        }
        return null;
    }

    /// <summary>A clipped panel's anchors set its clip region; an unclipped one has no size to anchor.</summary>
    protected override void OnAnchor()
    {
        if (mClipping == UIDrawCall.Clipping.None) return;
        Transform parent = transform.parent;
        Vector3 pos = transform.localPosition;
        Vector4 r = finalClipRegion;
        float left = pos.x + r.x - r.z * 0.5f, right = left + r.z;
        float bottom = pos.y + r.y - r.w * 0.5f, top = bottom + r.w;
        if (leftAnchor.target != null) { var s = GetTargetSides(leftAnchor, parent); left = AnchorValue(leftAnchor, s.x, s.z); }
        if (rightAnchor.target != null) { var s = GetTargetSides(rightAnchor, parent); right = AnchorValue(rightAnchor, s.x, s.z); }
        if (bottomAnchor.target != null) { var s = GetTargetSides(bottomAnchor, parent); bottom = AnchorValue(bottomAnchor, s.y, s.w); }
        if (topAnchor.target != null) { var s = GetTargetSides(topAnchor, parent); top = AnchorValue(topAnchor, s.y, s.w); }
        // Back into the panel's own space, where the region is kept without the offset.
        var region = new Vector4((left + right) * 0.5f - pos.x - mClipOffset.x, (bottom + top) * 0.5f - pos.y - mClipOffset.y,
            Mathf.Max(right - left, 2f), Mathf.Max(top - bottom, 2f));
        if (region != mClipRange) baseClipRegion = region;
    }

    protected virtual void Awake()
    {
        int id = gameObject.GetInstanceID();
        if (mOwnerId != 0 && mOwnerId != id) onClipMove = null; // a copy: delegates are not copied by the engine
        mOwnerId = id;
    }
}
