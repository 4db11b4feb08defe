// Stand-in for the injection library (Uniject): IReleasable, IFactory / Factory and IGenericFactory / GenericFactory.
using System;
using System.Collections.Generic;
using Ninject;
using Uniject.Interface;

namespace Uniject.Interface
{
    /// <summary>Something a factory hands back: Release drops its subscriptions and returns what it owns, to be released in turn.</summary>
    public interface IReleasable
    {
        IList<IReleasable> Release();
    }
}

namespace Uniject
{
    public interface IFactory
    {
        /// <summary>Releases the object, then everything its Release returned, depth first.</summary>
        void Release(IReleasable releasable);
    }

    /// <summary>Base of the factories that resolve their products from the kernel.</summary>
    public abstract class Factory : IFactory
    {
        protected Factory(IKernel kernel) { Kernel = kernel ?? throw new ArgumentNullException(nameof(kernel)); }

        protected IKernel Kernel { get; }

        public virtual void Release(IReleasable releasable) => ReleaseTree(releasable, new HashSet<IReleasable>(ReferenceEqualityComparer.Instance));

        static void ReleaseTree(IReleasable releasable, HashSet<IReleasable> done)
        {
            if (releasable == null || !done.Add(releasable)) return;
            IList<IReleasable> owned = releasable.Release();
            if (owned == null) return;
            foreach (var r in owned) ReleaseTree(r, done);
        }
    }

    /// <summary>Makes a T on each Create call; enumerates what it made, and releasing it hands those back.</summary>
    public interface IGenericFactory<T> : IFactory, IReleasable, IEnumerable<T>
    {
        T Create();
        /// <summary>Makes the T of T's binding with that name (Bind&lt;T&gt;().To&lt;U&gt;().Named(name)).</summary>
        T Create(string name);
    }

    /// <summary>Resolves T from the kernel on each Create (new or shared as T's binding says; by name with Create(name)).</summary>
    public class GenericFactory<T> : Factory, IGenericFactory<T>
    {
        readonly List<T> _made = new List<T>();

        public GenericFactory(IKernel kernel) : base(kernel) { }

        public virtual T Create() => Keep(Kernel.Get<T>());

        public virtual T Create(string name) => Keep(Kernel.Get<T>(name));

        T Keep(T item) { if (!_made.Contains(item)) _made.Add(item); return item; }

        public IEnumerator<T> GetEnumerator() => _made.GetEnumerator();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();

        /// <summary>Forgets what it made and hands the releasable ones back to be released.</summary>
        public IList<IReleasable> Release()
        {
            var owned = new List<IReleasable>();
            foreach (var item in _made) if (item is IReleasable r) owned.Add(r);
            _made.Clear();
            return owned;
        }
    }
}
