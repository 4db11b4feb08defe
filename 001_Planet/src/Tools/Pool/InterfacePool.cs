using System.Collections.Generic;
using Ninject;

namespace Planet.Tools.Pool
{
    /// <summary>
    /// Pool of plain objects resolved from the kernel by their interface. An object put back is
    /// handed out again, the most recently put back first; at most the given number wait, and an
    /// object put back beyond that is dropped.
    /// </summary>
    public class InterfacePool<T>
    {
        private readonly IKernel _kernel;
        private readonly List<T> _free = new List<T>();
        private uint _maxFree;

        public InterfacePool(IKernel kernel, int initialCount, uint maxFreeCount)
        {
            _kernel = kernel;
            _maxFree = maxFreeCount;
            for (int i = 0; i < initialCount && i < maxFreeCount; i++)
            {
                _free.Add(_kernel.Get<T>());
            }
        }

        /// <summary>
        /// The number of objects waiting to be reused.
        /// </summary>
        public int FreeCount
        {
            get { return _free.Count; }
        }

        public T Get()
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

            var poolable = item as IPoolable;
            if (poolable != null)
            {
                poolable.OnGetFromPool();
            }

            return item;
        }

        public void Put(T item)
        {
            var poolable = item as IPoolable;
            if (poolable != null)
            {
                poolable.OnPutToPool();
            }

            if (_free.Count < _maxFree && !_free.Contains(item))
            {
                _free.Add(item);
            }
        }

        /// <summary>
        /// Changes how many objects may wait; the oldest waiting objects beyond it are dropped.
        /// </summary>
        public void Resize(uint maxFreeCount)
        {
            _maxFree = maxFreeCount;
            if (_free.Count > _maxFree)
            {
                _free.RemoveRange(0, _free.Count - (int)_maxFree);
            }
        }
    }
}
