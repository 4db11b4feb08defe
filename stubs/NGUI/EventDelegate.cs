// Stand-in for the UI kit (NGUI): EventDelegate, the callback lists behind onClick / onChange / onSubmit / onFinished.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One callback in a kit event list: a C# delegate, or a target behaviour and a method name (called by reflection).
/// The static helpers add to, set, remove from and run such lists.
/// </summary>
[Serializable]
public class EventDelegate
{
    public delegate void Callback();

    public MonoBehaviour target;
    public string methodName;
    /// <summary>Removed from its list after it has run once.</summary>
    public bool oneShot;

    Callback mCallback;

    public EventDelegate() { }
    public EventDelegate(Callback call) { Set(call); }
    public EventDelegate(MonoBehaviour target, string methodName) { Set(target, methodName); }

    public bool isValid => mCallback != null || (target != null && !string.IsNullOrEmpty(methodName));
    public bool isEnabled
    {
        get
        {
            if (mCallback != null) return !(mCallback.Target is Behaviour b) || (b != null && b.enabled);
            return target != null && target.enabled;
        }
    }

    public void Set(Callback call)
    {
        mCallback = call;
        target = call?.Target as MonoBehaviour;
        methodName = call?.Method.Name;
    }
    public void Set(MonoBehaviour target, string methodName)
    {
        mCallback = null;
        this.target = target;
        this.methodName = methodName;
    }
    public void Clear() { mCallback = null; target = null; methodName = null; }

    /// <summary>Runs the callback; false when there was nothing valid to run.</summary>
    public bool Execute()
    {
        if (mCallback != null)
        {
            // A callback bound to a destroyed behaviour is skipped, as the kit does.
            if (mCallback.Target is UnityEngine.Object o && o == null) return false;
            mCallback();
            return true;
        }
        if (target != null && !string.IsNullOrEmpty(methodName))
        {
            var mi = target.GetType().GetMethod(methodName,
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic,
                null, Type.EmptyTypes, null);
            if (mi == null) { Debug.LogWarning("EventDelegate: " + target.GetType() + " has no method " + methodName + "()"); return false; }
            mi.Invoke(target, null);
            return true;
        }
        return false;
    }

    public override bool Equals(object obj)
    {
        if (obj == null) return !isValid;
        if (obj is Callback cb)
        {
            if (mCallback != null) return mCallback.Equals(cb);
            return cb.Target as MonoBehaviour == target && cb.Method.Name == methodName;
        }
        if (obj is EventDelegate d)
        {
            if (ReferenceEquals(d, this)) return true;
            if (mCallback != null || d.mCallback != null) return Equals(mCallback, d.mCallback);
            return target == d.target && methodName == d.methodName;
        }
        return false;
    }
    public override int GetHashCode() => mCallback != null ? mCallback.GetHashCode() : (methodName ?? "").GetHashCode();
    public override string ToString() => mCallback != null ? mCallback.Method.DeclaringType?.Name + "." + mCallback.Method.Name : (target != null ? target.GetType().Name + "." + methodName : "[empty]");

    // ---- lists ----

    /// <summary>Runs every enabled callback of the list; one-shot ones are taken out.</summary>
    public static void Execute(List<EventDelegate> list)
    {
        if (list == null) return;
        for (int i = 0; i < list.Count; )
        {
            EventDelegate del = list[i];
            if (del == null) { list.RemoveAt(i); continue; }
            try { del.Execute(); }
            catch (Exception e) { Debug.LogException(e); }
            if (i >= list.Count) break;
            if (list[i] != del) continue; // the callback changed the list
            if (del.oneShot) { list.RemoveAt(i); continue; }
            i++;
        }
    }

    public static bool IsValid(List<EventDelegate> list)
    {
        if (list == null) return false;
        foreach (var d in list) if (d != null && d.isValid) return true;
        return false;
    }

    /// <summary>Makes the callback the only one in the list.</summary>
    public static EventDelegate Set(List<EventDelegate> list, Callback callback)
    {
        if (list == null) return null;
        var del = new EventDelegate(callback);
        list.Clear();
        list.Add(del);
        return del;
    }
    public static void Set(List<EventDelegate> list, EventDelegate del)
    {
        if (list == null) return;
        list.Clear();
        list.Add(del);
    }

    /// <summary>Adds the callback unless an equal one is already in the list (then that one is returned).</summary>
    public static EventDelegate Add(List<EventDelegate> list, Callback callback) => Add(list, callback, false);
    public static EventDelegate Add(List<EventDelegate> list, Callback callback, bool oneShot)
    {
        if (list == null) return null;
        foreach (var d in list) if (d != null && d.Equals(callback)) return d;
        var del = new EventDelegate(callback) { oneShot = oneShot };
        list.Add(del);
        return del;
    }
    public static void Add(List<EventDelegate> list, EventDelegate ev) => Add(list, ev, ev != null && ev.oneShot);
    public static void Add(List<EventDelegate> list, EventDelegate ev, bool oneShot)
    {
        if (list == null || ev == null) return;
        foreach (var d in list) if (d != null && d.Equals(ev)) return;
        ev.oneShot = oneShot;
        list.Add(ev);
    }

    public static bool Remove(List<EventDelegate> list, Callback callback)
    {
        if (list == null) return false;
        for (int i = 0; i < list.Count; i++)
            if (list[i] != null && list[i].Equals(callback)) { list.RemoveAt(i); return true; }
        return false;
    }
    public static bool Remove(List<EventDelegate> list, EventDelegate ev)
    {
        if (list == null) return false;
        for (int i = 0; i < list.Count; i++)
            if (list[i] != null && list[i].Equals(ev)) { list.RemoveAt(i); return true; }
        return false;
    }
}
