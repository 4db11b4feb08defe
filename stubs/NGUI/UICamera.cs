// Stand-in for the UI kit (NGUI): UICamera, the component that turns touches into UI events.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Sits on the camera that sees the UI. There is no screen here, so no touch is read from the device: the host and
/// tests deliver taps, typing and submits through the stand-in-only entry points in UICamera.Input.cs, which send
/// the same messages (OnPress, OnSelect, OnClick, OnSubmit...) the kit sends to the touched object.
/// </summary>
public partial class UICamera : MonoBehaviour
{
    /// <summary>Enabled UI cameras, first added first.</summary>
    public static readonly List<UICamera> list = new List<UICamera>();

    /// <summary>The UI camera delivering the current event (during delivery), else the first one.</summary>
    public static UICamera current;

    static GameObject mSelected;

    /// <summary>The engine camera of the first UI camera.</summary>
    public static Camera mainCamera
    {
        get
        {
            foreach (var uc in list) if (uc != null && uc.isActiveAndEnabled) { var c = uc.GetComponent<Camera>(); if (c != null) return c; }
            return null;
        }
    }

    /// <summary>The object that has the focus (a tapped input field, button...). Setting it sends OnSelect(false) / OnSelect(true).</summary>
    public static GameObject selectedObject
    {
        get => mSelected != null ? mSelected : null;
        set
        {
            if (mSelected == value) return;
            GameObject old = mSelected;
            mSelected = value;
            if (old != null) Notify(old, "OnSelect", false);
            if (value != null) Notify(value, "OnSelect", true);
        }
    }

    /// <summary>The UI camera that sees objects of the given layer (the first enabled one here).</summary>
    public static UICamera FindCameraForLayer(int layer)
    {
        foreach (var uc in list) if (uc != null && uc.isActiveAndEnabled) return uc;
        return null;
    }

    /// <summary>Sends a UI event to the object the way the kit does: a message to every component that has the method.</summary>
    internal static void Notify(GameObject go, string funcName, object obj)
    {
        if (go == null || !go.activeInHierarchy) return;
        UICamera previous = current;
        if (current == null) current = FindCameraForLayer(go.layer);
        try { go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver); }
        finally { current = previous; }
    }

    protected virtual void OnEnable() { if (!list.Contains(this)) list.Add(this); }
    protected virtual void OnDisable() { list.Remove(this); }
}
