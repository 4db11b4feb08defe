// Stand-in for the UI kit (NGUI): UIToggle, a checkbox (or one option of a group).
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds on/off. A tap (OnClick) flips it; toggles of the same non-zero <see cref="group"/> act as radio buttons.
/// Changes run <see cref="onChange"/> with <see cref="current"/> set.
/// </summary>
public class UIToggle : MonoBehaviour
{
    /// <summary>Enabled toggles.</summary>
    public static readonly List<UIToggle> list = new List<UIToggle>();
    /// <summary>The toggle whose onChange list is running.</summary>
    public static UIToggle current;

    public int group;
    public bool startsActive;
    public List<EventDelegate> onChange = new List<EventDelegate>();

    [SerializeField] bool mIsActive;
    bool mStarted;

    public bool value
    {
        get => mStarted ? mIsActive : startsActive;
        set
        {
            if (!mStarted) { startsActive = value; mIsActive = value; return; }
            Set(value);
        }
    }

    void Set(bool state)
    {
        if (mIsActive == state) return;
        if (!state && group != 0)
        {
            // In a group one option stays on unless another one is being switched on.
            bool anotherOn = false;
            foreach (var t in list) if (t != this && t.group == group && t.mIsActive) anotherOn = true;
            if (!anotherOn) return;
        }
        mIsActive = state;
        if (state && group != 0)
            foreach (var t in list.ToArray()) if (t != this && t.group == group && t.mIsActive) t.Set(false);

        UIToggle previous = current;
        current = this;
        try { EventDelegate.Execute(onChange); }
        finally { current = previous; }
    }

    /// <summary>The tap message: flips the toggle (a grouped option only switches on).</summary>
    protected virtual void OnClick()
    {
        if (!enabled) return;
        value = !value;
    }

    protected virtual void OnEnable()
    {
        if (!list.Contains(this)) list.Add(this);
        if (!mStarted) { mStarted = true; mIsActive = startsActive; }
    }
    protected virtual void OnDisable() { list.Remove(this); }
}
