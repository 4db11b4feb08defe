/*
 * Base for the list item factories: it owns one GameObjectPool of rows, hands out rows from it,
 * initializes each with its parent, text and bound value, and exposes the pool's count,
 * enumeration and return operations. Derived factories call base.CreateListItem first and then add
 * their own data to the row. Release hands the pool itself to the caller for cleanup.
 */
using System.Collections;
using System.Collections.Generic;
using Ninject;
using Planet.Enums.View;
using Planet.Tools.Pool;
using Planet.View.Game.Shared.ListItem;
using Uniject;
using Uniject.Interface;

namespace Planet.View.Factory
{
    internal abstract class ListItemFactory<T> : IListItemFactory<T> where T : IListItem
    {
        protected readonly IKernel Kernel;
        private GameObjectPool<T> _listItemPool;

        protected ListItemFactory(IKernel kernel)
        {
            Kernel = kernel;

            // Initialize is virtual and runs inside this constructor, before any derived
            // constructor body, so an override cannot rely on fields a subclass sets in its own
            // constructor.
            Initialize();
        }

        /// <summary>
        /// Count, enumeration and the Put methods all read _listItemPool, which exists only once
        /// Initialize has run.
        /// </summary>
        public virtual int Count => _listItemPool.Count;

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _listItemPool.GetEnumerator();
        }

        public virtual IEnumerator<T> GetEnumerator()
        {
            return _listItemPool.GetEnumerator();
        }

        public virtual T CreateListItem(ITransform parent, string name, string text, object value, FontType fontType,
            UIScrollView uiScrollView, int itemsWidth, bool putToTop = false)
        {
            // putToTop picks GetTop instead of Get; the same flag is not passed to
            // listItem.Initialize.
            var listItem = putToTop ? _listItemPool.GetTop() : _listItemPool.Get();
            listItem.Initialize(parent, name, text, value, fontType, uiScrollView, itemsWidth);

            return listItem;
        }

        public virtual void Initialize()
        {
            // The constants 5 and 40 are passed to the pool as they stand; an override that skips
            // this call leaves the pool null.
            _listItemPool = new GameObjectPool<T>(Kernel, 5, 40);
        }

        public virtual void PutAll()
        {
            _listItemPool.PutAll();
        }

        public virtual void PutFirst(int count)
        {
            _listItemPool.PutFirst(count);
        }

        public virtual void PutLast(int count)
        {
            _listItemPool.PutLast(count);
        }

        /// <summary>
        /// The pool, not its individual rows, is the only releasable returned.
        /// </summary>
        public IList<IReleasable> Release()
        {
            return new List<IReleasable> {_listItemPool};
        }
    }
}
