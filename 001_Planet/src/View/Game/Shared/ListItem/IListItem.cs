/*
 * Declares a poolable, runtime-instantiated list item that raises Clicked with itself, reports its
 * height, and stores an object value that generic GetValue reads back.
 */
using System;
using Planet.Enums.View;
using Planet.Tools.Pool;
using Uniject;

namespace Planet.View.Game.Shared.ListItem
{
    public interface IListItem : IPoolable, IRuntimeInstantiatedItem
    {
        event Action<IListItem> Clicked;
        int Height { get; }

        T GetValue<T>();
        /// <summary>
        /// itemsWidth defaults to Int32.MinValue.
        /// </summary>
        void Initialize(ITransform parent, string name, string text, object value, FontType fontType, UIScrollView uiScrollView, int itemsWidth = Int32.MinValue);
        void SetAfter(IListItem lastItem);
        void SetBefore(IListItem lastItem);
        void SetValue(object value);
        void SetWidth(int itemsWidth);
    }
}
