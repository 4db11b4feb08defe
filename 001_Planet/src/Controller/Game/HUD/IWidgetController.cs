/*
 * Declares the base contract shared by HUD widgets: a Ready event, a DeadArea rectangle, the NGUI
 * widget, anchoring and scaling.
 */
using System;
using Planet.Tools.NGUIExtensions;
using Uniject.Interface;
using UnityEngine;

namespace Planet.Controller.Game.HUD
{
  public interface IWidgetController : IViewController, IReleasable
  {
    event Action Ready;

    Rect DeadArea { get; }

    UIWidget Widget { get; }

    /// <summary>
    /// SetAnchor accepts either an AnchorAdvanced description or a parent UIWidget.
    /// </summary>
    void SetAnchor(AnchorAdvanced anchorAdvanced);

    void SetAnchor(UIWidget parent);

    void SetScale(float scale);
  }
}
