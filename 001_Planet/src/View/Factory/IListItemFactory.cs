/*
 * Generic factory for items constrained to IListItem; it is enumerable and releasable.
 * CreateListItem takes a parent, name, text, value object, the FontType argument named unity, a
 * scroll view and a width, with putToTop defaulting to false. PutAll, PutFirst and PutLast operate
 * on all items, the leading items or the trailing items, counted by the argument.
 */
using System.Collections.Generic;
using Planet.Enums.View;
using Planet.View.Game.Shared.ListItem;
using Uniject;
using Uniject.Interface;

namespace Planet.View.Factory
{
    public interface IListItemFactory<T> : IReleasable, IEnumerable<T> where T : IListItem
    {
        int                 Count { get; }
        
        T                   CreateListItem(ITransform parent, string name, string text, object value, FontType unity, UIScrollView uiScrollView, int itemsWidth, bool putToTop = false);        
        void                Initialize();
        void                PutAll();
        void                PutFirst(int count);
        void                PutLast(int count);
    }
}
