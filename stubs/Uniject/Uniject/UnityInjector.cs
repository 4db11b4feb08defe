// Stand-in for the injection library (Uniject): UnityInjector, the program-wide kernel.
using Ninject;
using Ninject.Modules;
using Uniject.Impl;

/// <summary>The kernel the program resolves from outside injection (UnityInjector.Kernel.Get&lt;T&gt;()).</summary>
public static class UnityInjector
{
    /// <summary>Set by the program (CreateKernel sets it).</summary>
    public static IKernel Kernel { get; set; }

    /// <summary>A kernel with the injection library's module loaded first, then the given ones; it becomes <see cref="Kernel"/>.</summary>
    public static IKernel CreateKernel(params INinjectModule[] modules)
    {
        var kernel = new StandardKernel(new UnijectModule());
        Kernel = kernel;
        kernel.Load(modules);
        return kernel;
    }
}
