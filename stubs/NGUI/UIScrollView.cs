// Stand-in for the UI kit (NGUI): UIScrollView, a clipped panel whose content the player scrolls.
using UnityEngine;

/// <summary>
/// Scrolling moves the panel's object and shifts its clip offset the other way, so the content slides under a fixed
/// window. The content's extent is the bounds of the widgets below the panel; <see cref="ResetPosition"/> brings
/// its top-left into the window's top-left and <see cref="RestrictWithinBounds"/> pulls it back inside.
/// </summary>
[RequireComponent(typeof(UIPanel))]
public class UIScrollView : MonoBehaviour
{
    public enum Movement { Horizontal, Vertical, Unrestricted, Custom }

    public Movement movement = Movement.Horizontal;
    public Vector2 customMovement = new Vector2(1f, 0f);
    public bool restrictWithinPanel = true;
    public UIProgressBar horizontalScrollBar;
    public UIProgressBar verticalScrollBar;

    /// <summary>Speed the content still glides at after a drag. Drags here end at rest, so it stays zero.</summary>
    public Vector3 currentMomentum = Vector3.zero;

    UIPanel mPanel;
    bool mIgnoreCallbacks;

    public UIPanel panel
    {
        get
        {
            if (mPanel == null) mPanel = GetComponent<UIPanel>();
            return mPanel;
        }
    }

    public bool canMoveHorizontally => movement == Movement.Horizontal || movement == Movement.Unrestricted || (movement == Movement.Custom && customMovement.x != 0f);
    public bool canMoveVertically => movement == Movement.Vertical || movement == Movement.Unrestricted || (movement == Movement.Custom && customMovement.y != 0f);

    /// <summary>Extent of the content, in the panel's local space.</summary>
    public Bounds bounds => NGUIMath.CalculateRelativeWidgetBounds(transform, transform, false);

    /// <summary>Moves the content by the offset (the panel moves, the clip offset shifts back).</summary>
    public void MoveRelative(Vector3 relative)
    {
        transform.localPosition += relative;
        UIPanel p = panel;
        if (p != null)
        {
            Vector2 co = p.clipOffset;
            co.x -= relative.x;
            co.y -= relative.y;
            p.clipOffset = co;
        }
        UpdateScrollbars(false);
    }

    /// <summary>Stops any glide in progress.</summary>
    public void StopScroll()
    {
        var sp = GetComponent<SpringPanel>();
        if (sp != null) sp.enabled = false;
    }

    /// <summary>Puts the content's top-left corner at the window's top-left corner (on the axes it moves on).</summary>
    public void ResetPosition()
    {
        StopScroll();
        Bounds b = bounds;
        if (b.size.x <= 0f && b.size.y <= 0f) return;
        Rect view = ViewRect();
        Vector3 offset = Vector3.zero;
        if (canMoveHorizontally) offset.x = view.xMin - b.min.x;
        if (canMoveVertically) offset.y = view.yMax - b.max.y;
        if (offset.sqrMagnitude > 1e-6f) MoveRelative(offset);
        else UpdateScrollbars(false);
    }

    /// <summary>Pulls the content back so it fills the window; instantly or by a spring. False when already inside.</summary>
    public bool RestrictWithinBounds(bool instant)
    {
        Bounds b = bounds;
        if (b.size.x <= 0f && b.size.y <= 0f) return false;
        Rect view = ViewRect();
        Vector3 offset = Vector3.zero;
        if (canMoveHorizontally) offset.x = Constrain(view.xMin, view.xMax, b.min.x, b.max.x, true);
        if (canMoveVertically) offset.y = Constrain(view.yMin, view.yMax, b.min.y, b.max.y, false);
        if (offset.sqrMagnitude <= 1e-6f) return false;
        if (instant) { StopScroll(); MoveRelative(offset); }
        else SpringPanel.Begin(gameObject, transform.localPosition + offset, 13f);
        return true;
    }

    /// <summary>Offset that brings content [cMin, cMax] into view [vMin, vMax]; content smaller than the view aligns to its start (left / top).</summary>
    static float Constrain(float vMin, float vMax, float cMin, float cMax, bool alignMin)
    {
        if (cMax - cMin <= vMax - vMin) return alignMin ? vMin - cMin : vMax - cMax;
        if (cMin > vMin) return vMin - cMin;
        if (cMax < vMax) return vMax - cMax;
        return 0f;
    }

    /// <summary>The window in the panel's local space, without the soft edges.</summary>
    Rect ViewRect()
    {
        UIPanel p = panel;
        Vector4 r = p != null ? p.finalClipRegion : new Vector4(0f, 0f, Screen.width, Screen.height);
        Vector2 size = p != null ? p.GetViewSize() : new Vector2(r.z, r.w);
        return new Rect(r.x - size.x * 0.5f, r.y - size.y * 0.5f, size.x, size.y);
    }

    /// <summary>Moves the content to where the linked scroll bars' values say (0: start, 1: end).</summary>
    public void UpdatePosition()
    {
        if (mIgnoreCallbacks || (horizontalScrollBar == null && verticalScrollBar == null)) return;
        mIgnoreCallbacks = true;
        try
        {
            Bounds b = bounds;
            Rect view = ViewRect();
            Vector3 offset = Vector3.zero;
            if (horizontalScrollBar != null && canMoveHorizontally)
            {
                float extra = Mathf.Max(b.size.x - view.width, 0f);
                offset.x = view.xMin - (b.min.x + horizontalScrollBar.value * extra);
            }
            if (verticalScrollBar != null && canMoveVertically)
            {
                float extra = Mathf.Max(b.size.y - view.height, 0f);
                offset.y = view.yMax - (b.max.y - verticalScrollBar.value * extra);
            }
            if (offset.sqrMagnitude > 1e-6f) MoveRelative(offset);
        }
        finally { mIgnoreCallbacks = false; }
        UpdateScrollbars(true);
    }

    void OnScrollBar() { if (!mIgnoreCallbacks) UpdatePosition(); }

    void Start()
    {
        if (horizontalScrollBar != null) EventDelegate.Add(horizontalScrollBar.onChange, OnScrollBar);
        if (verticalScrollBar != null) EventDelegate.Add(verticalScrollBar.onChange, OnScrollBar);
    }

    /// <summary>Shows the position on the linked scroll bars (0: start, 1: end).</summary>
    public void UpdateScrollbars() => UpdateScrollbars(true);
    public void UpdateScrollbars(bool recalculateBounds)
    {
        if (horizontalScrollBar == null && verticalScrollBar == null) return;
        if (mIgnoreCallbacks) return;
        mIgnoreCallbacks = true;
        try { ShowOnScrollbars(); }
        finally { mIgnoreCallbacks = false; }
    }

    void ShowOnScrollbars()
    {
        Bounds b = bounds;
        Rect view = ViewRect();
        if (horizontalScrollBar != null)
        {
            float extra = b.size.x - view.width;
            if (horizontalScrollBar is UIScrollBar hs) hs.barSize = b.size.x > 0f ? Mathf.Clamp01(view.width / b.size.x) : 1f;
            horizontalScrollBar.value = extra > 0f ? Mathf.Clamp01((view.xMin - b.min.x) / extra) : 0f;
        }
        if (verticalScrollBar != null)
        {
            float extra = b.size.y - view.height;
            if (verticalScrollBar is UIScrollBar vs) vs.barSize = b.size.y > 0f ? Mathf.Clamp01(view.height / b.size.y) : 1f;
            verticalScrollBar.value = extra > 0f ? Mathf.Clamp01((b.max.y - view.yMax) / extra) : 0f;
        }
    }

    /// <summary>A drag over the content (from UIDragScrollView): moves it on the axes the view allows.</summary>
    internal void Drag(Vector2 screenDelta)
    {
        StopScroll();
        Vector3 scale = transform.lossyScale;
        var d = new Vector3(scale.x != 0f ? screenDelta.x / scale.x : screenDelta.x, scale.y != 0f ? screenDelta.y / scale.y : screenDelta.y, 0f);
        if (movement == Movement.Custom) d = new Vector3(d.x * customMovement.x, d.y * customMovement.y, 0f);
        if (!canMoveHorizontally) d.x = 0f;
        if (!canMoveVertically) d.y = 0f;
        if (d.sqrMagnitude > 0f) MoveRelative(d);
    }

    /// <summary>A press on the content ends with the content pulled back inside the window.</summary>
    internal void Press(bool pressed)
    {
        if (!pressed && restrictWithinPanel) RestrictWithinBounds(false);
    }
}
