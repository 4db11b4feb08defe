/*
 * Extends the list item contract with a setter for an icon sprite name.
 */
using Planet.Tools.Pool;
using Uniject;

namespace Planet.View.Game.Shared.ListItem.IconListItem
{
    public interface IIconListItem : IListItem
    {
        void SetIconSpriteName(string value);
    }
}
