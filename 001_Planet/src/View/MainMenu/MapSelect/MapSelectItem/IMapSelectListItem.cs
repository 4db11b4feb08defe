/*
 * Extends the list item with an Initialize overload that takes a concrete UnityTransform parent
 * and a MapType value, and adds a size setter.
 */
using Planet.Annotation;
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map;
using Planet.Tools.NGUIExtensions;
using Planet.View.Game.Shared.ListItem;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.MainMenu.MapSelect.MapSelectItem
{
    public interface IMapSelectListItem : IListItem
    {
        void Initialize(UnityTransform parent, MapType value, UIScrollView uiScrollView);
        void SetSize(Vector2 vector2);
    }
}
