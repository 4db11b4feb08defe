// Stand-in for the UI kit (NGUI): UIRect, the anchored rectangle that widgets and panels share.
using System;
using UnityEngine;

/// <summary>
/// Base of widgets and panels: alpha, cached transform, and four side anchors. An anchored side follows its target's
/// rectangle (a widget's or clipped panel's rectangle; the screen for a UIRoot, UICamera or camera; the target's
/// position otherwise) at <c>relative</c> (0..1 across the target) plus <c>absolute</c> pixels.
/// Anchors are applied by <see cref="UpdateAnchors"/>, which runs on every frame's Update while anchored.
/// </summary>
public abstract class UIRect : MonoBehaviour
{
    public enum AnchorUpdate { OnEnable, OnUpdate, OnStart }

    /// <summary>One side's anchor: target, relative position on the target (0..1) and pixel offset.</summary>
    [Serializable]
    public class AnchorPoint
    {
        public Transform target;
        public float relative;
        public int absolute;
        [NonSerialized] public UIRect rect;
        [NonSerialized] public Camera targetCam;

        public AnchorPoint() { }
        public AnchorPoint(float relative) { this.relative = relative; }

        public void Set(float relative, float absolute)
        {
            this.relative = relative;
            this.absolute = Mathf.FloorToInt(absolute + 0.5f);
        }
        public void Set(Transform target, float relative, float absolute)
        {
            this.target = target;
            Set(relative, absolute);
        }
    }

    public AnchorPoint leftAnchor = new AnchorPoint(0f);
    public AnchorPoint rightAnchor = new AnchorPoint(1f);
    public AnchorPoint bottomAnchor = new AnchorPoint(0f);
    public AnchorPoint topAnchor = new AnchorPoint(1f);
    public AnchorUpdate updateAnchors = AnchorUpdate.OnUpdate;

    public GameObject cachedGameObject => gameObject;
    public Transform cachedTransform => transform;

    /// <summary>Camera the anchors measure the screen with: the UI camera above this rectangle, else the main camera.</summary>
    public Camera anchorCamera
    {
        get
        {
            var uiCam = UICamera.FindCameraForLayer(gameObject.layer);
            if (uiCam != null) { var c = uiCam.GetComponent<Camera>(); if (c != null) return c; }
            for (Transform t = transform; t != null; t = t.parent)
            {
                var c = t.GetComponent<Camera>();
                if (c != null) return c;
            }
            return Camera.main;
        }
    }

    public bool isAnchored => leftAnchor.target != null || rightAnchor.target != null || bottomAnchor.target != null || topAnchor.target != null;

    public abstract float alpha { get; set; }

    // ---- anchoring ----

    /// <summary>Stretches this rectangle over the target's (null clears every anchor).</summary>
    public void SetAnchor(Transform t)
    {
        leftAnchor.Set(t, 0f, 0f);
        rightAnchor.Set(t, 1f, 0f);
        bottomAnchor.Set(t, 0f, 0f);
        topAnchor.Set(t, 1f, 0f);
        ResetAndUpdateAnchors();
    }
    public void SetAnchor(GameObject go) => SetAnchor(go != null ? go.transform : null);
    /// <summary>Stretches over the target's rectangle, each side moved by the given pixels.</summary>
    public void SetAnchor(GameObject go, int left, int bottom, int right, int top)
    {
        Transform t = go != null ? go.transform : null;
        leftAnchor.Set(t, 0f, left);
        rightAnchor.Set(t, 1f, right);
        bottomAnchor.Set(t, 0f, bottom);
        topAnchor.Set(t, 1f, top);
        ResetAndUpdateAnchors();
    }

    /// <summary>Looks up the anchor targets' rectangles and cameras again (after targets changed).</summary>
    public void ResetAnchors()
    {
        foreach (var a in new[] { leftAnchor, rightAnchor, bottomAnchor, topAnchor })
        {
            a.rect = a.target != null ? a.target.GetComponent<UIRect>() : null;
            a.targetCam = a.target != null ? a.target.GetComponent<Camera>() : null;
        }
    }
    public void ResetAndUpdateAnchors()
    {
        ResetAnchors();
        UpdateAnchors();
    }

    /// <summary>Applies the anchors now.</summary>
    public void UpdateAnchors()
    {
        if (isAnchored) OnAnchor();
    }

    /// <summary>Places this rectangle by its anchors.</summary>
    protected abstract void OnAnchor();

    /// <summary>Marks the rectangle (and its children) as changed. Nothing is drawn, so only the state is kept.</summary>
    public virtual void Invalidate(bool includeChildren) { }

    /// <summary>The frame's update: applies the anchors (they follow their targets every frame).</summary>
    public void Update()
    {
        if (updateAnchors == AnchorUpdate.OnUpdate) UpdateAnchors();
        OnUpdate();
    }
    protected virtual void OnUpdate() { }

    protected virtual void OnEnable()
    {
        ResetAnchors();
        if (updateAnchors == AnchorUpdate.OnEnable) UpdateAnchors();
    }
    protected virtual void Start()
    {
        if (updateAnchors == AnchorUpdate.OnStart) UpdateAnchors();
    }

    // ---- geometry shared by widgets and panels ----

    /// <summary>Corners of this rectangle in world space: bottom-left, top-left, top-right, bottom-right.</summary>
    public abstract Vector3[] worldCorners { get; }

    /// <summary>Left, bottom, right, top of an anchor target, in <paramref name="relativeTo"/>'s local space.</summary>
    internal static Vector4 GetTargetSides(AnchorPoint a, Transform relativeTo)
    {
        Transform t = a.target;
        Vector3[] wc;
        UIRect rect = a.rect != null && a.rect.transform == t ? a.rect : t.GetComponent<UIRect>();
        if (rect != null && !(rect is UIPanel p && p.clipping == UIDrawCall.Clipping.None)) wc = rect.worldCorners;
        else if (t.GetComponent<UIRoot>() != null || t.GetComponent<UICamera>() != null || t.GetComponent<Camera>() != null || rect is UIPanel)
            wc = ScreenCorners(t);
        else
        {
            Vector3 pos = t.position;
            wc = new[] { pos, pos, pos, pos };
        }
        Vector3 bl = relativeTo != null ? relativeTo.InverseTransformPoint(wc[0]) : wc[0];
        Vector3 tr = relativeTo != null ? relativeTo.InverseTransformPoint(wc[2]) : wc[2];
        return new Vector4(bl.x, bl.y, tr.x, tr.y);
    }

    /// <summary>The screen as a rectangle of Screen.width x Screen.height pixels centred on the transform.</summary>
    internal static Vector3[] ScreenCorners(Transform t)
    {
        float hw = Screen.width * 0.5f, hh = Screen.height * 0.5f;
        return new[]
        {
            t.TransformPoint(new Vector3(-hw, -hh, 0f)), t.TransformPoint(new Vector3(-hw, hh, 0f)),
            t.TransformPoint(new Vector3(hw, hh, 0f)), t.TransformPoint(new Vector3(hw, -hh, 0f)),
        };
    }

    internal static float AnchorValue(AnchorPoint a, float from, float to) => from + (to - from) * a.relative + a.absolute;
}
