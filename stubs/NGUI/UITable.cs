// Stand-in for the UI kit (NGUI): UITable, which lays its children out in rows and columns sized by their content.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// <see cref="Reposition"/> places the children (active ones when <see cref="hideInactive"/>) in a table of
/// <see cref="columns"/> columns (0: a single row), each row as tall and each column as wide
/// as its largest child's widget bounds, with <see cref="padding"/> around every cell, top-left first.
/// It runs on Start and on the next frame after <see cref="repositionNow"/> is set.
/// </summary>
public class UITable : MonoBehaviour
{
    public enum Direction { Down, Up }
    public enum Sorting { None, Alphabetic, Horizontal, Vertical }

    public int columns;
    public Direction direction = Direction.Down;
    public Sorting sorting = Sorting.None;
    public bool hideInactive = true;
    public Vector2 padding = Vector2.zero;
    /// <summary>Set to lay the table out on the next frame.</summary>
    public bool repositionNow;

    /// <summary>The children the table lays out, in layout order.</summary>
    List<Transform> GetChildList()
    {
        var list = new List<Transform>();
        foreach (Transform t in transform)
            if (!hideInactive || t.gameObject.activeSelf) list.Add(t);
        Comparison<Transform> cmp = null;
        switch (sorting)
        {
            case Sorting.Alphabetic: cmp = (a, b) => string.CompareOrdinal(a.name, b.name); break;
            case Sorting.Horizontal: cmp = (a, b) => a.localPosition.x.CompareTo(b.localPosition.x); break;
            case Sorting.Vertical: cmp = (a, b) => b.localPosition.y.CompareTo(a.localPosition.y); break;
        }
        if (cmp != null)
        {
            var indexed = new List<(Transform t, int i)>();
            for (int i = 0; i < list.Count; i++) indexed.Add((list[i], i));
            indexed.Sort((x, y) => { int c = cmp(x.t, y.t); return c != 0 ? c : x.i.CompareTo(y.i); });
            for (int i = 0; i < list.Count; i++) list[i] = indexed[i].t;
        }
        return list;
    }

    /// <summary>Lays the children out now.</summary>
    public virtual void Reposition()
    {
        repositionNow = false;
        List<Transform> list = GetChildList();
        int cols = columns > 0 ? columns : Math.Max(list.Count, 1);
        int rows = (list.Count + cols - 1) / cols;

        var bounds = new Bounds[list.Count];
        var colWidth = new float[cols];
        var rowHeight = new float[Math.Max(rows, 1)];
        for (int i = 0; i < list.Count; i++)
        {
            bounds[i] = NGUIMath.CalculateRelativeWidgetBounds(list[i]);
            colWidth[i % cols] = Math.Max(colWidth[i % cols], bounds[i].size.x);
            rowHeight[i / cols] = Math.Max(rowHeight[i / cols], bounds[i].size.y);
        }

        float y = 0f;
        for (int r = 0; r < rows; r++)
        {
            float x = 0f;
            for (int c = 0; c < cols && r * cols + c < list.Count; c++)
            {
                int i = r * cols + c;
                Bounds b = bounds[i];
                Vector3 pos = list[i].localPosition;
                // Cell's top-left at (x + padding, y - padding) for Down; mirrored upwards for Up.
                pos.x = x + padding.x - b.min.x;
                pos.y = direction == Direction.Down ? y - padding.y - b.max.y : y + padding.y - b.min.y;
                list[i].localPosition = pos;
                x += colWidth[c] + padding.x * 2f;
            }
            y += direction == Direction.Down ? -(rowHeight[r] + padding.y * 2f) : rowHeight[r] + padding.y * 2f;
        }
    }

    protected virtual void Start() => Reposition();

    protected virtual void Update()
    {
        if (repositionNow) Reposition();
    }
}
