// Stand-in for the UI kit (NGUI): NGUITools, the kit's general helpers the client calls.
using UnityEngine;

/// <summary>General helpers of the kit.</summary>
public static class NGUITools
{
    /// <summary>A child object with the given component: a part that the kit's own widgets are made with.</summary>
    internal static T AddPart<T>(GameObject parent, string name) where T : Component
    {
        var go = new GameObject(name);
        go.transform.SetParent(parent.transform, false);
        return go.AddComponent<T>();
    }

    /// <summary>A random integer from min to max, both included.</summary>
    public static int RandomRange(int min, int max)
    {
        if (min == max) return min;
        return Random.Range(min, max + 1);
    }
}
