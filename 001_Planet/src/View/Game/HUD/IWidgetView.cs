/*
 * Base HUD widget contract: a Ready event, a dead-area Rect, its UIWidget, a scale setter, and two
 * anchor overloads, one for an AnchorAdvanced and one for a parent UIWidget.
 */
using System;
using Planet.Tools.NGUIExtensions;
using Uniject;
using Uniject.Interface;
using UnityEngine;
using Planet.View.Shared;

namespace Planet.View.Game.HUD
{
    public interface IWidgetView : IView
    {
        event Action    Ready;

        Rect            DeadArea { get; }
        UIWidget        Widget { get; }

        void            SetAnchor(AnchorAdvanced anchor);
        void            SetAnchor(UIWidget parent);
        void            SetScale(float scale);
    }
}
