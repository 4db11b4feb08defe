// Stand-in for the UI kit (NGUI): UIEventListener, the component that turns an object's UI messages into C# delegates.
using UnityEngine;

/// <summary>
/// <c>UIEventListener.Get(go).onClick += ...</c>: the listener sits on the object and receives the messages UICamera
/// sends it (OnClick, OnPress...), calling the matching delegate with the object.
/// </summary>
public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void BoolDelegate(GameObject go, bool state);
    public delegate void FloatDelegate(GameObject go, float delta);
    public delegate void VectorDelegate(GameObject go, Vector2 delta);

    public VoidDelegate onSubmit;
    public VoidDelegate onClick;
    public VoidDelegate onDoubleClick;
    public BoolDelegate onPress;
    public BoolDelegate onSelect;
    public FloatDelegate onScroll;
    public VoidDelegate onDragStart;
    public VectorDelegate onDrag;
    public VoidDelegate onDragEnd;

    // Instance id of the object the delegates were added on; a copy made by Instantiate drops them (the engine does
    // not copy delegates).
    int mOwnerId;

    /// <summary>The object's listener, added when it has none.</summary>
    public static UIEventListener Get(GameObject go)
    {
        var listener = go.GetComponent<UIEventListener>();
        if (listener == null) listener = go.AddComponent<UIEventListener>();
        listener.CheckOwner();
        return listener;
    }

    void CheckOwner()
    {
        int id = gameObject.GetInstanceID();
        if (mOwnerId != 0 && mOwnerId != id)
        {
            onSubmit = onClick = onDoubleClick = onDragStart = onDragEnd = null;
            onPress = onSelect = null;
            onScroll = null;
            onDrag = null;
        }
        mOwnerId = id;
    }

    void Awake() => CheckOwner();

    void OnSubmit() { onSubmit?.Invoke(gameObject); }
    void OnClick() { onClick?.Invoke(gameObject); }
    void OnDoubleClick() { onDoubleClick?.Invoke(gameObject); }
    void OnPress(bool isPressed) { onPress?.Invoke(gameObject, isPressed); }
    void OnSelect(bool selected) { onSelect?.Invoke(gameObject, selected); }
    void OnScroll(float delta) { onScroll?.Invoke(gameObject, delta); }
    void OnDragStart() { onDragStart?.Invoke(gameObject); }
    void OnDrag(Vector2 delta) { onDrag?.Invoke(gameObject, delta); }
    void OnDragEnd() { onDragEnd?.Invoke(gameObject); }
}
