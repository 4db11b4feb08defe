// Stand-in for the Ninject container: Ninject.Modules (groups of bindings loaded into a kernel).
using System;
using Ninject.Syntax;

namespace Ninject.Modules
{
    public interface INinjectModule
    {
        string Name { get; }
        /// <summary>Called by the kernel: declares the module's bindings on it.</summary>
        void OnLoad(IKernel kernel);
    }

    /// <summary>Override <see cref="Load"/> and declare bindings there with Bind&lt;T&gt;().</summary>
    public abstract class NinjectModule : INinjectModule, IBindingRoot
    {
        /// <summary>The kernel the module is loading into (set during <see cref="OnLoad"/>).</summary>
        public IKernel Kernel { get; private set; }
        public virtual string Name => GetType().FullName;

        public void OnLoad(IKernel kernel)
        {
            Kernel = kernel ?? throw new ArgumentNullException(nameof(kernel));
            Load();
        }

        public abstract void Load();

        public IBindingToSyntax<T> Bind<T>() => Kernel.Bind<T>();
        public IBindingToSyntax<object> Bind(Type service) => Kernel.Bind(service);
        public IBindingToSyntax<T> Rebind<T>() => Kernel.Rebind<T>();
        public IBindingToSyntax<object> Rebind(Type service) => Kernel.Rebind(service);
        public void Unbind<T>() => Kernel.Unbind<T>();
        public void Unbind(Type service) => Kernel.Unbind(service);
    }
}
