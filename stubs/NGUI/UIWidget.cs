// Stand-in for the UI kit (NGUI): UIWidget, the sized, coloured, depth-sorted element every visible piece derives from.
using System;
using UnityEngine;

/// <summary>
/// A rectangle of width x height pixels around its transform, placed by its pivot, with colour, alpha and depth.
/// <see cref="onChange"/> fires on the widget's next frame update after the size or the anchored position changed
/// or the widget was enabled, as the kit's geometry pass does. Nothing is drawn.
/// </summary>
public class UIWidget : UIRect
{
    public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }
    public enum AspectRatioSource { Free, BasedOnWidth, BasedOnHeight }

    public delegate void OnDimensionsChanged();

    /// <summary>Called on the frame after the widget's size or anchored position changed.</summary>
    public OnDimensionsChanged onChange;

    [SerializeField] protected Color mColor = Color.white;
    [SerializeField] protected Pivot mPivot = Pivot.Center;
    [SerializeField] protected int mWidth = 100;
    [SerializeField] protected int mHeight = 100;
    [SerializeField] protected int mDepth;
    [SerializeField] protected Material mMat;

    public AspectRatioSource keepAspectRatio = AspectRatioSource.Free;
    public float aspectRatio = 1f;

    // Instance id of the object this widget's delegates were added on; a copy made by Instantiate drops them.
    int mOwnerId;

    public Color color
    {
        get => mColor;
        set { if (mColor != value) { mColor = value; Invalidate(true); } }
    }
    public override float alpha
    {
        get => mColor.a;
        set { if (mColor.a != value) { mColor.a = value; Invalidate(true); } }
    }

    public int depth
    {
        get => mDepth;
        set { mDepth = value; }
    }

    public Pivot pivot
    {
        get => mPivot;
        set
        {
            if (mPivot == value) return;
            // The kit keeps the rectangle in place and moves the transform to the new pivot.
            Vector3 before = LocalCornerBL();
            mPivot = value;
            Vector3 after = LocalCornerBL();
            transform.localPosition += Vector3.Scale(before - after, transform.localScale);
        }
    }
    /// <summary>Pivot as a 0..1 offset from the bottom-left corner.</summary>
    internal Vector2 pivotOffset => PivotOffset(mPivot);

    public int width
    {
        get => mWidth;
        set => SetDimensions(value, keepAspectRatio == AspectRatioSource.BasedOnWidth ? Mathf.RoundToInt(value / Math.Max(aspectRatio, 1e-4f)) : mHeight);
    }
    public int height
    {
        get => mHeight;
        set => SetDimensions(keepAspectRatio == AspectRatioSource.BasedOnHeight ? Mathf.RoundToInt(value * aspectRatio) : mWidth, value);
    }

    // Smallest size the widget takes.
    const int minWidth = 2, minHeight = 2;

    public virtual Material material { get => mMat; set => mMat = value; }
    public virtual Texture mainTexture { get => material != null ? material.mainTexture : null; set { } }

    public void SetDimensions(int w, int h)
    {
        w = Math.Max(w, minWidth);
        h = Math.Max(h, minHeight);
        if (w == mWidth && h == mHeight) return;
        mWidth = w;
        mHeight = h;
        OnDimensionsChangedInternal();
    }

    bool mChanged;

    void OnDimensionsChangedInternal()
    {
        ResizeCollider();
        Invalidate(true);
        mChanged = true;
    }

    /// <summary>An enabled widget is laid out again, so its onChange fires on the next frame too.</summary>
    protected override void OnEnable()
    {
        base.OnEnable();
        mChanged = true;
    }

    protected override void OnUpdate()
    {
        if (!mChanged) return;
        mChanged = false;
        onChange?.Invoke();
    }

    /// <summary>Makes a box collider on the widget match its rectangle.</summary>
    public void ResizeCollider()
    {
        var box = GetComponent<BoxCollider>();
        if (box == null) return;
        Vector2 po = pivotOffset;
        box.center = new Vector3((0.5f - po.x) * mWidth, (0.5f - po.y) * mHeight, box.center.z);
        box.size = new Vector3(mWidth, mHeight, box.size.z);
    }

    public virtual void MarkAsChanged() => Invalidate(true);

    /// <summary>Corners in the widget's local space: bottom-left, top-left, top-right, bottom-right.</summary>
    internal Vector3[] localCorners
    {
        get
        {
            Vector3 bl = LocalCornerBL();
            float r = bl.x + mWidth, t = bl.y + mHeight;
            return new[] { bl, new Vector3(bl.x, t, 0f), new Vector3(r, t, 0f), new Vector3(r, bl.y, 0f) };
        }
    }
    public override Vector3[] worldCorners
    {
        get
        {
            var c = localCorners;
            for (int i = 0; i < 4; i++) c[i] = transform.TransformPoint(c[i]);
            return c;
        }
    }

    Vector3 LocalCornerBL()
    {
        Vector2 po = pivotOffset;
        return new Vector3(-po.x * mWidth, -po.y * mHeight, 0f);
    }

    internal static Vector2 PivotOffset(Pivot p)
    {
        float x = p == Pivot.TopLeft || p == Pivot.Left || p == Pivot.BottomLeft ? 0f
                : p == Pivot.TopRight || p == Pivot.Right || p == Pivot.BottomRight ? 1f : 0.5f;
        float y = p == Pivot.BottomLeft || p == Pivot.Bottom || p == Pivot.BottomRight ? 0f
                : p == Pivot.TopLeft || p == Pivot.Top || p == Pivot.TopRight ? 1f : 0.5f;
        return new Vector2(x, y);
    }

    /// <summary>Sets sides from the anchors (in the parent's space) and moves/resizes the widget to match.</summary>
    protected override void OnAnchor()
    {
        Transform parent = transform.parent;
        Vector3 pos = transform.localPosition;
        Vector3 scale = transform.localScale;
        Vector2 po = pivotOffset;
        float sx = Math.Abs(scale.x) < 1e-6f ? 1f : scale.x, sy = Math.Abs(scale.y) < 1e-6f ? 1f : scale.y;

        float left = pos.x - po.x * mWidth * sx, right = left + mWidth * sx;
        float bottom = pos.y - po.y * mHeight * sy, top = bottom + mHeight * sy;

        bool l = leftAnchor.target != null && leftAnchor.target != transform;
        bool r = rightAnchor.target != null && rightAnchor.target != transform;
        bool b = bottomAnchor.target != null && bottomAnchor.target != transform;
        bool t = topAnchor.target != null && topAnchor.target != transform;

        if (l || r)
        {
            float nl = left, nr = right;
            if (l) { var s = GetTargetSides(leftAnchor, parent); nl = AnchorValue(leftAnchor, s.x, s.z); }
            if (r) { var s = GetTargetSides(rightAnchor, parent); nr = AnchorValue(rightAnchor, s.x, s.z); }
            if (l && !r) nr = nl + (right - left);
            if (r && !l) nl = nr - (right - left);
            left = nl; right = nr;
        }
        if (b || t)
        {
            float nb = bottom, nt = top;
            if (b) { var s = GetTargetSides(bottomAnchor, parent); nb = AnchorValue(bottomAnchor, s.y, s.w); }
            if (t) { var s = GetTargetSides(topAnchor, parent); nt = AnchorValue(topAnchor, s.y, s.w); }
            if (b && !t) nt = nb + (top - bottom);
            if (t && !b) nb = nt - (top - bottom);
            bottom = nb; top = nt;
        }

        int w = Mathf.RoundToInt((right - left) / sx), h = Mathf.RoundToInt((top - bottom) / sy);
        if (keepAspectRatio == AspectRatioSource.BasedOnWidth) h = Mathf.RoundToInt(w / Math.Max(aspectRatio, 1e-4f));
        else if (keepAspectRatio == AspectRatioSource.BasedOnHeight) w = Mathf.RoundToInt(h * aspectRatio);
        w = Math.Max(w, minWidth); h = Math.Max(h, minHeight);

        var newPos = new Vector3(left + po.x * w * sx, bottom + po.y * h * sy, pos.z);
        bool moved = (newPos - pos).sqrMagnitude > 1e-6f;
        bool resized = w != mWidth || h != mHeight;
        if (moved) transform.localPosition = newPos;
        if (resized) { mWidth = w; mHeight = h; }
        if (moved || resized) OnDimensionsChangedInternal();
    }

    protected virtual void Awake()
    {
        int id = gameObject.GetInstanceID();
        if (mOwnerId != 0 && mOwnerId != id) onChange = null; // a copy: delegates are not copied by the engine
        mOwnerId = id;
    }
}
