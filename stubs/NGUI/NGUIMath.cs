// Stand-in for the UI kit (NGUI): NGUIMath, the kit's math helpers the client calls.
using UnityEngine;

/// <summary>Math helpers of the kit.</summary>
public static class NGUIMath
{
    /// <summary>The index wrapped into 0..max-1 (negative values wrap from the end).</summary>
    public static int RepeatIndex(int val, int max)
    {
        if (max < 1) return 0;
        val %= max;
        return val < 0 ? val + max : val;
    }

    /// <summary>A pixel rectangle (origin at the texture's top-left) as 0..1 texture coordinates (origin at bottom-left).</summary>
    public static Rect ConvertToTexCoords(Rect rect, int width, int height)
    {
        if (width == 0 || height == 0) return rect;
        return Rect.MinMaxRect(rect.xMin / width, 1f - rect.yMax / height, rect.xMax / width, 1f - rect.yMin / height);
    }

    /// <summary>Bounds of the active widgets under <paramref name="trans"/> (itself included), in its local space.</summary>
    public static Bounds CalculateRelativeWidgetBounds(Transform trans) => CalculateRelativeWidgetBounds(trans, trans, false);

    /// <summary>Bounds of the widgets under <paramref name="content"/>, in <paramref name="relativeTo"/>'s local space.</summary>
    internal static Bounds CalculateRelativeWidgetBounds(Transform relativeTo, Transform content, bool considerInactive)
    {
        if (content == null || relativeTo == null) return new Bounds(Vector3.zero, Vector3.zero);
        bool any = false;
        Vector3 min = Vector3.zero, max = Vector3.zero;
        foreach (UIWidget w in content.GetComponentsInChildren<UIWidget>(considerInactive))
        {
            if (!considerInactive && !w.enabled) continue;
            foreach (Vector3 wc in w.worldCorners)
            {
                Vector3 p = relativeTo.InverseTransformPoint(wc);
                if (!any) { min = max = p; any = true; }
                else { min = Vector3.Min(min, p); max = Vector3.Max(max, p); }
            }
        }
        if (!any) return new Bounds(Vector3.zero, Vector3.zero);
        var b = new Bounds(min, Vector3.zero);
        b.Encapsulate(max);
        return b;
    }
}
