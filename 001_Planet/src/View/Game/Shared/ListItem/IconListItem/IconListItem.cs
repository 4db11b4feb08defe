/*
 * A list item with one icon sprite added to the base list item. Callers change the icon by sprite
 * name, and subclasses read the sprite through the protected Icon property.
 */
using Planet.Tools.Extensions;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Game.Shared.ListItem.IconListItem
{
    internal class IconListItem : ListItem, IIconListItem
    {
        [Specify("Icon")] private UISprite _icon;

        public IconListItem([Resource("Prefabs/View/Shared/IconListItem")] TestableGameObject obj, [Resource("Fonts/TTF/Arial")] Font unityFont, [Resource("Fonts/MolotFont")] UIFont nguiFont) : base(obj, unityFont, nguiFont)
        {
        }

        protected UISprite Icon
        {
            get { return _icon; }
        }

        public void SetIconSpriteName(string value)
        {
            _icon.spriteName = value;
        }
    }
}
