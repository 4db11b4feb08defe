// Stand-in for the Ninject container: Ninject.Syntax (the fluent binding syntax) and the binding it builds.
using System;
using System.Collections.Generic;
using Ninject.Activation;
using Ninject.Parameters;

namespace Ninject.Syntax
{
    /// <summary>Where bindings are declared: the kernel, and a module while it loads.</summary>
    public interface IBindingRoot
    {
        IBindingToSyntax<T> Bind<T>();
        IBindingToSyntax<object> Bind(Type service);
        /// <summary>Removes the bindings of the service, then starts a new one.</summary>
        IBindingToSyntax<T> Rebind<T>();
        IBindingToSyntax<object> Rebind(Type service);
        void Unbind<T>();
        void Unbind(Type service);
    }

    /// <summary>What the service resolves to. Without a To... call a concrete service resolves to itself.</summary>
    public interface IBindingToSyntax<T> : IBindingOptionsSyntax<T>
    {
        IBindingOptionsSyntax<T> To<TImplementation>() where TImplementation : T;
        IBindingOptionsSyntax<T> To(Type implementation);
        IBindingOptionsSyntax<T> ToSelf();
        IBindingOptionsSyntax<T> ToMethod(Func<IContext, T> method);
        IBindingOptionsSyntax<T> ToConstant(T value);
    }

    /// <summary>Scope, name and fixed constructor arguments of a binding.</summary>
    public interface IBindingOptionsSyntax<T>
    {
        /// <summary>Names the binding: Get&lt;T&gt;(name) asks for it, a plain Get&lt;T&gt;() takes it only when it is the service's only binding.</summary>
        IBindingOptionsSyntax<T> Named(string name);
        /// <summary>One instance for the kernel's lifetime, made on first request.</summary>
        IBindingOptionsSyntax<T> InSingletonScope();
        /// <summary>A new instance for every request (the default).</summary>
        IBindingOptionsSyntax<T> InTransientScope();
        /// <summary>One instance per scope object that the callback returns (a new one once it returns another).</summary>
        IBindingOptionsSyntax<T> InScope(Func<IContext, object> scope);
        IBindingOptionsSyntax<T> WithConstructorArgument(string name, object value);
        IBindingOptionsSyntax<T> WithConstructorArgument(string name, Func<IContext, object> valueCallback);
    }

    /// <summary>One binding: a service, what it resolves to, its scope and parameters.</summary>
    sealed class Binding
    {
        public Binding(Type service) { Service = service; }
        public Type Service { get; }
        public Type Implementation;                 // build this class...
        public Func<IContext, object> Method;       // ...or call this...
        public bool IsConstant; public object Constant; // ...or hand out this
        public bool Singleton;
        public Func<IContext, object> Scope;
        public readonly System.Runtime.CompilerServices.ConditionalWeakTable<object, object> ScopedInstances = new System.Runtime.CompilerServices.ConditionalWeakTable<object, object>();
        public string Name;                         // null: unnamed
        public readonly List<IParameter> Parameters = new List<IParameter>();
        public bool HasInstance; public object Instance;

        /// <summary>The class built when nothing else was said: the service itself.</summary>
        public Type ImplementationOrSelf => Implementation ?? Service;
    }

    sealed class BindingBuilder<T> : IBindingToSyntax<T>
    {
        readonly Binding _b;
        public BindingBuilder(Binding binding) { _b = binding; }

        public IBindingOptionsSyntax<T> To<TImplementation>() where TImplementation : T => To(typeof(TImplementation));
        public IBindingOptionsSyntax<T> To(Type implementation)
        {
            if (implementation == null) throw new ArgumentNullException(nameof(implementation));
            _b.Implementation = implementation;
            return this;
        }
        public IBindingOptionsSyntax<T> ToSelf() => To(_b.Service);
        public IBindingOptionsSyntax<T> ToMethod(Func<IContext, T> method)
        {
            if (method == null) throw new ArgumentNullException(nameof(method));
            _b.Method = ctx => method(ctx);
            return this;
        }
        public IBindingOptionsSyntax<T> ToConstant(T value)
        {
            _b.IsConstant = true; _b.Constant = value; _b.Singleton = true;
            return this;
        }
        public IBindingOptionsSyntax<T> Named(string name)
        {
            if (string.IsNullOrEmpty(name)) throw new ArgumentException("a binding name must not be empty", nameof(name));
            _b.Name = name;
            return this;
        }
        public IBindingOptionsSyntax<T> InSingletonScope() { _b.Singleton = true; return this; }
        public IBindingOptionsSyntax<T> InTransientScope() { _b.Singleton = _b.IsConstant; _b.Scope = null; return this; }
        public IBindingOptionsSyntax<T> InScope(Func<IContext, object> scope) { _b.Singleton = false; _b.Scope = scope; return this; }
        public IBindingOptionsSyntax<T> WithConstructorArgument(string name, object value) { _b.Parameters.Add(new ConstructorArgument(name, value)); return this; }
        public IBindingOptionsSyntax<T> WithConstructorArgument(string name, Func<IContext, object> valueCallback) { _b.Parameters.Add(new ConstructorArgument(name, valueCallback)); return this; }
    }
}
