/*
 * Extends IGenericFactory for pooled items that are also testable and releasable. Put takes back
 * one item and PutAll takes back every item.
 */
using Planet.Tools.Pool;
using Uniject;
using Uniject.Interface;

namespace Planet.View.Factory
{
    public interface IPoolableFactory<T> : IGenericFactory<T> where T : IPoolable, ITestableComponent, IReleasable
    {
        void                Put(T item);
        void                PutAll();
    }
}
