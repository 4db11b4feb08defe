// Stand-in for the UI kit (NGUI): UIGrid, which lays its children out in fixed-size cells.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// <see cref="Reposition"/> takes the children (active ones when <see cref="hideInactive"/>), sorts them by
/// <see cref="sorting"/>, places them cell by cell (cellWidth x cellHeight, <see cref="maxPerLine"/> per line), and
/// also puts them in that order among the object's children, so the tree reads in display order.
/// It runs on Start and on the next frame after <see cref="repositionNow"/> is set.
/// </summary>
public class UIGrid : MonoBehaviour
{
    public enum Arrangement { Horizontal, Vertical }
    public enum Sorting { None, Alphabetic, Horizontal, Vertical }

    public Arrangement arrangement = Arrangement.Horizontal;
    public Sorting sorting = Sorting.None;
    /// <summary>Cells per line (0: a single line).</summary>
    public int maxPerLine;
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    public bool hideInactive;
    /// <summary>Set to lay the grid out on the next frame.</summary>
    public bool repositionNow;

    /// <summary>The children the grid lays out, in layout order.</summary>
    List<Transform> GetChildList()
    {
        var list = new List<Transform>();
        foreach (Transform t in transform)
            if (!hideInactive || t.gameObject.activeSelf) list.Add(t);
        switch (sorting)
        {
            case Sorting.Alphabetic: Sort(list, (a, b) => string.CompareOrdinal(a.name, b.name)); break;
            case Sorting.Horizontal: Sort(list, (a, b) => a.localPosition.x.CompareTo(b.localPosition.x)); break;
            case Sorting.Vertical: Sort(list, (a, b) => b.localPosition.y.CompareTo(a.localPosition.y)); break;
        }
        return list;
    }

    /// <summary>Stable sort (equal items keep their order).</summary>
    static void Sort(List<Transform> list, Comparison<Transform> cmp)
    {
        var indexed = new List<(Transform t, int i)>();
        for (int i = 0; i < list.Count; i++) indexed.Add((list[i], i));
        indexed.Sort((x, y) => { int c = cmp(x.t, y.t); return c != 0 ? c : x.i.CompareTo(y.i); });
        for (int i = 0; i < list.Count; i++) list[i] = indexed[i].t;
    }

    /// <summary>Lays the children out now.</summary>
    public virtual void Reposition()
    {
        repositionNow = false;
        List<Transform> list = GetChildList();

        // Display order is also the children's order in the tree.
        var siblingSlots = new List<int>();
        foreach (var t in list) siblingSlots.Add(t.GetSiblingIndex());
        siblingSlots.Sort();
        for (int i = 0; i < list.Count; i++) list[i].SetSiblingIndex(siblingSlots[i]);

        int x = 0, y = 0;
        var positions = new Vector3[list.Count];
        for (int i = 0; i < list.Count; i++)
        {
            float z = list[i].localPosition.z;
            positions[i] = arrangement == Arrangement.Horizontal
                ? new Vector3(cellWidth * x, -cellHeight * y, z)
                : new Vector3(cellWidth * y, -cellHeight * x, z);
            if (++x >= maxPerLine && maxPerLine > 0) { x = 0; ++y; }
        }

        // The first cell sits at the grid's origin (the kit's top-left pivot).
        for (int i = 0; i < list.Count; i++) list[i].localPosition = positions[i];

    }

    protected virtual void Start() => Reposition();

    protected virtual void Update()
    {
        if (repositionNow) Reposition();
    }
}
