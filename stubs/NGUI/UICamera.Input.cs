// Stand-in for the UI kit (NGUI): the stand-in-only input entry points (no device here; the host and tests call these).
using UnityEngine;

// ============================================================================================================
//  STAND-IN ONLY. The kit reads touches and keys from the device and sends UI events to the touched object.
//  There is no device here: the host (`click`, `type` commands) and tests call these instead. Each sends the
//  same messages, in the same order, the kit sends for a tap on a touch screen, so UIEventListener delegates,
//  EventDelegate lists and any component's OnPress / OnClick / OnSubmit methods run as they would.
//  An object that is missing, inactive, or whose collider is disabled (how the kit disables a button) gets nothing,
//  and the call returns false.
// ============================================================================================================
public partial class UICamera
{
    /// <summary>Whether a tap could reach the object: it exists, is active, and any collider on it is enabled.</summary>
    public static bool CanReceive(GameObject go)
    {
        if (go == null || !go.activeInHierarchy) return false;
        var col = go.GetComponent<Collider>();
        return col == null || col.enabled;
    }

    /// <summary>A tap: the object is selected (OnSelect), then gets OnPress(true), OnPress(false) and OnClick.</summary>
    public static bool Click(GameObject go)
    {
        if (!CanReceive(go)) return false;
        selectedObject = go;
        Notify(go, "OnPress", true);
        if (!CanReceive(go)) return true;
        Notify(go, "OnPress", false);
        if (!CanReceive(go)) return true;
        Notify(go, "OnClick", null);
        return true;
    }

    /// <summary>Two quick taps: the tap's messages, then OnDoubleClick.</summary>
    public static bool DoubleClick(GameObject go)
    {
        if (!Click(go)) return false;
        if (CanReceive(go)) Notify(go, "OnDoubleClick", null);
        return true;
    }

    /// <summary>A finger going down (true) or up (false) on the object, without a click.</summary>
    public static bool Press(GameObject go, bool pressed)
    {
        if (!CanReceive(go)) return false;
        if (pressed) selectedObject = go;
        Notify(go, "OnPress", pressed);
        return true;
    }

    /// <summary>A finger dragged across the object by delta screen pixels: OnPress(true), OnDragStart, OnDrag(delta), OnDragEnd, OnPress(false).</summary>
    public static bool Drag(GameObject go, Vector2 delta)
    {
        if (!CanReceive(go)) return false;
        selectedObject = go;
        Notify(go, "OnPress", true);
        Notify(go, "OnDragStart", null);
        Notify(go, "OnDrag", delta);
        Notify(go, "OnDragEnd", null);
        Notify(go, "OnPress", false);
        return true;
    }

    /// <summary>A scroll wheel turn over the object: OnScroll(delta).</summary>
    public static bool Scroll(GameObject go, float delta)
    {
        if (!CanReceive(go)) return false;
        Notify(go, "OnScroll", delta);
        return true;
    }

    /// <summary>Gives the object the focus (OnSelect(false) to the previous one, OnSelect(true) to it).</summary>
    public static bool Select(GameObject go)
    {
        if (go != null && !CanReceive(go)) return false;
        selectedObject = go;
        return true;
    }

    /// <summary>
    /// Typing into an input field: the field on the object (or below it) is selected and its value becomes the text,
    /// each character checked by the field's validation and limit as typed keys are. Its onChange list runs.
    /// </summary>
    public static bool Type(GameObject go, string text)
    {
        if (!CanReceive(go)) return false;
        UIInput input = go.GetComponent<UIInput>() ?? go.GetComponentInChildren<UIInput>();
        if (input == null || !input.enabled) return false;
        selectedObject = input.gameObject;
        input.TypeText(text ?? "");
        return true;
    }

    /// <summary>
    /// The Return key on the object: an input field there runs its onSubmit list (as the kit's field does on Return),
    /// and the object gets the OnSubmit message (UIEventListener.onSubmit).
    /// </summary>
    public static bool Submit(GameObject go)
    {
        if (!CanReceive(go)) return false;
        selectedObject = go;
        foreach (var input in go.GetComponents<UIInput>())
            if (input.enabled) input.Submit();
        if (CanReceive(go)) Notify(go, "OnSubmit", null);
        return true;
    }

    /// <summary>For tests: forgets the selected object without sending messages.</summary>
    public static void ResetInput()
    {
        mSelected = null;
        current = null;
        UIInput.selection = null;
    }
}
