using System;
using System.Collections;
using System.Collections.Generic;
using Ninject;
using Uniject;
using Uniject.Interface;

namespace Planet.Tools.Pool
{
    /// <summary>
    /// Pool of scene objects resolved from the kernel. Items in use are kept in order (the order a
    /// list shows them in); items put back wait in a free list and are handed out again, the most
    /// recently put back first. At most the given number of items wait; an item put back beyond that
    /// is released instead.
    /// </summary>
    public class GameObjectPool<T> : IEnumerable<T>, IReleasable where T : IPoolable
    {
        private readonly IKernel _kernel;
        private readonly List<T> _active = new List<T>();
        private readonly List<T> _free = new List<T>();
        private int _maxFree;

        /// <param name="kernel">Creates the items when none is free.</param>
        /// <param name="initialCount">Items created at once and left waiting.</param>
        /// <param name="maxFreeCount">The most items kept waiting.</param>
        public GameObjectPool(IKernel kernel, int initialCount, int maxFreeCount)
        {
            _kernel = kernel;
            _maxFree = maxFreeCount;
            for (int i = 0; i < initialCount && i < maxFreeCount; i++)
            {
                T item = _kernel.Get<T>();
                item.OnPutToPool();
                _free.Add(item);
            }
        }

        /// <summary>
        /// The number of items in use.
        /// </summary>
        public int Count
        {
            get { return _active.Count; }
        }

        /// <summary>
        /// The number of items waiting to be reused.
        /// </summary>
        public int FreeCount
        {
            get { return _free.Count; }
        }

        /// <summary>
        /// Every item the pool holds: those in use, then those waiting.
        /// </summary>
        public IEnumerable<T> All
        {
            get
            {
                var items = new List<T>(_active);
                items.AddRange(_free);
                return items;
            }
        }

        /// <summary>
        /// An item placed after the items in use.
        /// </summary>
        public T Get()
        {
            T item = Take();
            _active.Add(item);
            return item;
        }

        /// <summary>
        /// An item placed before the items in use.
        /// </summary>
        public T GetTop()
        {
            T item = Take();
            _active.Insert(0, item);
            return item;
        }

        public void Put(T item)
        {
            if (!_active.Remove(item))
            {
                return;
            }

            Return(item);
        }

        public void PutAll()
        {
            T[] items = _active.ToArray();
            _active.Clear();
            for (int i = 0; i < items.Length; i++)
            {
                Return(items[i]);
            }
        }

        /// <summary>
        /// Puts back the first <paramref name="count"/> items in use.
        /// </summary>
        public void PutFirst(int count)
        {
            count = Math.Min(count, _active.Count);
            T[] items = _active.GetRange(0, count).ToArray();
            _active.RemoveRange(0, count);
            for (int i = 0; i < items.Length; i++)
            {
                Return(items[i]);
            }
        }

        /// <summary>
        /// Puts back the last <paramref name="count"/> items in use.
        /// </summary>
        public void PutLast(int count)
        {
            count = Math.Min(count, _active.Count);
            int start = _active.Count - count;
            T[] items = _active.GetRange(start, count).ToArray();
            _active.RemoveRange(start, count);
            for (int i = items.Length - 1; i >= 0; i--)
            {
                Return(items[i]);
            }
        }

        /// <summary>
        /// Changes how many items may wait; waiting items beyond the new number are released.
        /// </summary>
        public void Resize(int maxFreeCount)
        {
            _maxFree = maxFreeCount;
            while (_free.Count > _maxFree)
            {
                T item = _free[0];
                _free.RemoveAt(0);
                Drop(item);
            }
        }

        /// <summary>
        /// The items in use, in order.
        /// </summary>
        public IEnumerator<T> GetEnumerator()
        {
            return new List<T>(_active).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Empties the pool and hands every item it held for release.
        /// </summary>
        public IList<IReleasable> Release()
        {
            var releasables = new List<IReleasable>();
            foreach (T item in All)
            {
                var releasable = item as IReleasable;
                if (releasable != null)
                {
                    releasables.Add(releasable);
                }
            }

            _active.Clear();
            _free.Clear();
            return releasables;
        }

        private T Take()
        {
            T item;
            if (_free.Count > 0)
            {
                item = _free[_free.Count - 1];
                _free.RemoveAt(_free.Count - 1);
            }
            else
            {
                item = _kernel.Get<T>();
            }

            item.OnGetFromPool();
            return item;
        }

        private void Return(T item)
        {
            item.OnPutToPool();
            if (_free.Count < _maxFree)
            {
                _free.Add(item);
            }
            else
            {
                Drop(item);
            }
        }

        private static void Drop(T item)
        {
            var releasable = item as IReleasable;
            if (releasable != null)
            {
                releasable.Release();
            }
        }
    }
}
