/*
 * Wraps a GameObjectPool so that Create draws items from the pool instead of building new ones,
 * and Put or PutAll hand them back. Enumeration walks the pool, and Release returns every item the
 * pool holds so the caller can release each one.
 */
using System.Collections;
using System.Collections.Generic;
using Ninject;
using Planet.Tools.Pool;
using Uniject;
using Uniject.Interface;

namespace Planet.View.Factory
{
    public class PoolableFactory<T> : GenericFactory<T>, IPoolableFactory<T> where T : IPoolable, ITestableComponent, IReleasable
    {
        private readonly GameObjectPool<T> _itemPool;

        public PoolableFactory(IKernel kernel) : base(kernel)
        {
            // The pool is created here with the constants 0 and 40 and is shared by Create, Put,
            // PutAll, enumeration and Release.
            _itemPool = new GameObjectPool<T>(kernel, 0, 40);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public IEnumerator<T> GetEnumerator()
        {
            return _itemPool.GetEnumerator();
        }

        public override T Create()
        {
            return _itemPool.Get();
        }

        public void Put(T item)
        {
            _itemPool.Put(item);
        }

        public void PutAll()
        {
            _itemPool.PutAll();
        }

        /// <summary>
        /// Unlike ListItemFactory, this returns each item from _itemPool.All rather than the pool,
        /// so the items themselves are released.
        /// </summary>
        IList<IReleasable> IReleasable.Release()
        {
            var items = new List<IReleasable>();
            foreach (var item in _itemPool.All)
            {
                items.Add(item);
            }
            return items;
        }
    }
}
