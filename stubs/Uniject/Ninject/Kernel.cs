// Stand-in for the Ninject container: the kernel (IKernel, StandardKernel), [Inject] and ActivationException.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Ninject.Activation;
using Ninject.Modules;
using Ninject.Parameters;
using Ninject.Syntax;

namespace Ninject
{
    /// <summary>Marks the constructor to use, or a field or property filled after construction.</summary>
    [AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Field | AttributeTargets.Property)]
    public sealed class InjectAttribute : Attribute { }

    /// <summary>A request the kernel cannot satisfy: no binding, no usable constructor, or a cycle.</summary>
    public class ActivationException : Exception
    {
        public ActivationException(string message) : base(message) { }
    }

    public interface IKernel : IBindingRoot
    {
        T Get<T>(params IParameter[] parameters);
        object Get(Type service, params IParameter[] parameters);
        /// <summary>Like Get, but default(T) when nothing can be bound for the service.</summary>
        T TryGet<T>(params IParameter[] parameters);
        object TryGet(Type service, params IParameter[] parameters);
        /// <summary>True when the service has a binding or is a concrete class the kernel can build.</summary>
        bool CanResolve(Type service);
        /// <summary>Fills the [Inject] fields and properties of an object made elsewhere.</summary>
        void Inject(object instance);
        void Load(params INinjectModule[] modules);
        /// <summary>Extension point for constructor parameters the kernel cannot fill by type alone.</summary>
        IList<IParameterResolver> ParameterResolvers { get; }
    }

    /// <summary>The kernel: bindings from modules, constructor injection, [Inject] members, scopes.</summary>
    public class StandardKernel : IKernel
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        readonly Dictionary<Type, List<Binding>> _bindings = new Dictionary<Type, List<Binding>>();
        readonly object _sync = new object();

        public StandardKernel(params INinjectModule[] modules)
        {
            Bind<IKernel>().ToConstant(this);
            Load(modules);
        }

        public IList<IParameterResolver> ParameterResolvers { get; } = new List<IParameterResolver>();

        public void Load(params INinjectModule[] modules)
        {
            foreach (var m in modules ?? Array.Empty<INinjectModule>()) m.OnLoad(this);
        }

        // ---- binding ----
        public IBindingToSyntax<T> Bind<T>() => new BindingBuilder<T>(AddBinding(typeof(T)));
        public IBindingToSyntax<object> Bind(Type service) => new BindingBuilder<object>(AddBinding(service));
        public IBindingToSyntax<T> Rebind<T>() { Unbind<T>(); return Bind<T>(); }
        public IBindingToSyntax<object> Rebind(Type service) { Unbind(service); return Bind(service); }
        public void Unbind<T>() => Unbind(typeof(T));
        public void Unbind(Type service) { lock (_sync) _bindings.Remove(service); }

        Binding AddBinding(Type service)
        {
            if (service == null) throw new ArgumentNullException(nameof(service));
            var b = new Binding(service);
            lock (_sync)
            {
                if (!_bindings.TryGetValue(service, out var list)) _bindings[service] = list = new List<Binding>();
                list.Add(b);
            }
            return b;
        }

        /// <summary>The binding for a service: its own, one closed from an open generic binding, or an implicit self-binding.</summary>
        Binding FindBinding(Type service)
        {
            if (_bindings.TryGetValue(service, out var list) && list.Count > 0)
            {
                if (list.Count > 1) throw new ActivationException("More than one binding for " + service.FullName + "; use Rebind to replace one.");
                return list[0];
            }
            if (service.IsGenericType && !service.IsGenericTypeDefinition
                && _bindings.TryGetValue(service.GetGenericTypeDefinition(), out var open) && open.Count == 1)
            {
                Binding o = open[0];
                var closed = new Binding(service) { Method = o.Method, Singleton = o.Singleton, IsConstant = o.IsConstant, Constant = o.Constant };
                if (o.Implementation != null)
                    closed.Implementation = o.Implementation.IsGenericTypeDefinition ? o.Implementation.MakeGenericType(service.GetGenericArguments()) : o.Implementation;
                closed.Parameters.AddRange(o.Parameters);
                _bindings[service] = new List<Binding> { closed };
                return closed;
            }
            if (IsSelfBindable(service))
            {
                var self = new Binding(service);
                _bindings[service] = new List<Binding> { self };
                return self;
            }
            return null;
        }

        static bool IsSelfBindable(Type t) =>
            t.IsClass && !t.IsAbstract && !t.ContainsGenericParameters && t != typeof(string)
            && !typeof(Delegate).IsAssignableFrom(t) && t.GetConstructors(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Length > 0;

        public bool CanResolve(Type service)
        {
            lock (_sync) return FindBinding(service) != null;
        }

        // ---- resolution ----
        public T Get<T>(params IParameter[] parameters) => (T)Get(typeof(T), parameters);
        public object Get(Type service, params IParameter[] parameters)
        {
            lock (_sync) return Resolve(service, null, null, parameters, optional: false);
        }
        public T TryGet<T>(params IParameter[] parameters) => (T)(TryGet(typeof(T), parameters) ?? default(T));
        public object TryGet(Type service, params IParameter[] parameters)
        {
            lock (_sync) return Resolve(service, null, null, parameters, optional: true);
        }

        public void Inject(object instance)
        {
            if (instance == null) throw new ArgumentNullException(nameof(instance));
            lock (_sync) InjectMembers(instance, new Context(this, instance.GetType(), null, null, null));
        }

        object Resolve(Type service, Context parent, ITarget target, IEnumerable<IParameter> parameters, bool optional)
        {
            Binding binding = FindBinding(service);
            if (binding == null)
            {
                if (optional) return null;
                throw new ActivationException("No binding for " + service.FullName + Chain(parent, target));
            }
            if (binding.HasInstance) return binding.Instance;
            if (binding.IsConstant) return binding.Constant;

            for (Context p = parent; p != null; p = p.Parent)
                if (ReferenceEquals(p.Binding, binding))
                    throw new ActivationException("Cyclical dependency on " + service.FullName + Chain(parent, target));

            var ctx = new Context(this, service, parent, target, (parameters ?? Enumerable.Empty<IParameter>()).Concat(binding.Parameters)) { Binding = binding };
            object instance = binding.Method != null ? binding.Method(ctx) : Construct(binding.ImplementationOrSelf, ctx);
            if (binding.Singleton) { binding.Instance = instance; binding.HasInstance = true; }
            return instance;
        }

        static string Chain(Context parent, ITarget target)
        {
            var parts = new List<string>();
            if (target != null) parts.Add("parameter or member '" + target.Name + "'");
            for (Context p = parent; p != null; p = p.Parent) parts.Add((p.Implementation ?? p.Service).FullName);
            return parts.Count == 0 ? "" : " (for " + string.Join(" <- ", parts) + ")";
        }

        object Construct(Type implementation, Context ctx)
        {
            ctx.Implementation = implementation;
            if (implementation.IsAbstract || implementation.IsInterface)
                throw new ActivationException("Cannot build " + implementation.FullName + ": it is abstract" + Chain(ctx.Parent, ctx.Target));

            ConstructorInfo ctor = ChooseConstructor(implementation, ctx);
            object[] args = ctor.GetParameters().Select(p => ResolveParameter(ctx, Target.Of(p), p)).ToArray();
            object instance;
            try { instance = ctor.Invoke(args); }
            catch (TargetInvocationException e) when (e.InnerException != null)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
            InjectMembers(instance, ctx);
            return instance;
        }

        /// <summary>The [Inject] constructor if one is marked, else the one with the most parameters that can all be filled.</summary>
        ConstructorInfo ChooseConstructor(Type type, Context ctx)
        {
            var ctors = type.GetConstructors(BindingFlags.Instance | BindingFlags.Public);
            if (ctors.Length == 0) ctors = type.GetConstructors(BindingFlags.Instance | BindingFlags.NonPublic);
            var marked = ctors.FirstOrDefault(c => c.IsDefined(typeof(InjectAttribute), false));
            if (marked != null) return marked;
            foreach (var c in ctors.OrderByDescending(c => c.GetParameters().Length))
                if (c.GetParameters().All(p => CanFill(ctx, Target.Of(p), p))) return c;
            var best = ctors.OrderByDescending(c => c.GetParameters().Length).FirstOrDefault();
            var missing = best?.GetParameters().First(p => !CanFill(ctx, Target.Of(p), p));
            throw new ActivationException("No constructor of " + type.FullName + " can be filled"
                + (missing != null ? ": nothing for " + missing.ParameterType.FullName + " " + missing.Name : "") + Chain(ctx.Parent, ctx.Target));
        }

        bool CanFill(Context ctx, ITarget target, ParameterInfo p) =>
            ctx.Parameters.Any(x => x.AppliesTo(target))
            || ParameterResolvers.Any(r => r.Handles(ctx, target))
            || FindBinding(target.Type) != null
            || (p != null && p.HasDefaultValue);

        object ResolveParameter(Context ctx, ITarget target, ParameterInfo p)
        {
            IParameter given = ctx.Parameters.FirstOrDefault(x => x.AppliesTo(target));
            if (given != null) return given.GetValue(ctx, target);
            IParameterResolver resolver = ParameterResolvers.FirstOrDefault(r => r.Handles(ctx, target));
            if (resolver != null) return resolver.Resolve(ctx, target);
            if (p != null && p.HasDefaultValue && FindBinding(target.Type) == null) return p.DefaultValue;
            return Resolve(target.Type, ctx, target, null, optional: false);
        }

        void InjectMembers(object instance, Context ctx)
        {
            for (Type t = instance.GetType(); t != null && t != typeof(object); t = t.BaseType)
            {
                foreach (var f in t.GetFields(Members))
                    if (f.IsDefined(typeof(InjectAttribute), false))
                        f.SetValue(instance, Resolve(f.FieldType, ctx, Target.Of(f), null, optional: false));
                foreach (var pr in t.GetProperties(Members))
                    if (pr.IsDefined(typeof(InjectAttribute), false))
                    {
                        var setter = pr.GetSetMethod(true) ?? throw new ActivationException("[Inject] property " + t.FullName + "." + pr.Name + " has no setter");
                        setter.Invoke(instance, new[] { Resolve(pr.PropertyType, ctx, Target.Of(pr), null, optional: false) });
                    }
            }
        }
    }
}
