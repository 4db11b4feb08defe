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
        /// <summary>The service from its unnamed binding, or from its only binding.</summary>
        T Get<T>(params IParameter[] parameters);
        object Get(Type service, params IParameter[] parameters);
        /// <summary>The service from its binding with that name (see Named); ActivationException when there is none.</summary>
        T Get<T>(string name, params IParameter[] parameters);
        object Get(Type service, string name, params IParameter[] parameters);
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
        // Bindings made on first use: a closed service from an open generic binding (key: that binding), or a self-binding (key: null).
        readonly Dictionary<(Type, Binding), Binding> _implicit = new Dictionary<(Type, Binding), Binding>();
        readonly object _sync = new object();
        readonly Stack<Binding> _activating = new Stack<Binding>();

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

        /// <summary>
        /// The binding for a service and name (null: unnamed): its own, one closed from an open generic binding,
        /// or (unnamed only) an implicit self-binding; null when none.
        /// </summary>
        Binding FindBinding(Type service, string name)
        {
            if (_bindings.TryGetValue(service, out var list) && Pick(list, service, name) is Binding own) return own;
            if (service.IsGenericType && !service.IsGenericTypeDefinition
                && _bindings.TryGetValue(service.GetGenericTypeDefinition(), out var openList) && Pick(openList, service, name) is Binding open)
                return Implicit(service, open);
            if (name == null && IsSelfBindable(service)) return Implicit(service, null);
            return null;
        }

        /// <summary>The binding with that name; for no name, the unnamed one, or the only one.</summary>
        static Binding Pick(List<Binding> list, Type service, string name)
        {
            var unnamed = list.Where(b => b.Name == null).ToList();
            var matches = name != null ? list.Where(b => b.Name == name).ToList() : unnamed.Count > 0 ? unnamed : list;
            if (matches.Count > 1)
                throw new ActivationException(name == null && unnamed.Count == 0
                    ? "Only named bindings for " + service.FullName + "; ask for one by name."
                    : "More than one binding " + (name != null ? "named '" + name + "' " : "") + "for " + service.FullName + "; use Rebind to replace one.");
            return matches.Count == 1 ? matches[0] : null;
        }

        /// <summary>The binding made once for the service: closed from <paramref name="open"/>, or a self-binding when it is null.</summary>
        Binding Implicit(Type service, Binding open)
        {
            if (_implicit.TryGetValue((service, open), out var made)) return made;
            made = new Binding(service);
            if (open != null)
            {
                made.Method = open.Method; made.Singleton = open.Singleton; made.Scope = open.Scope; made.IsConstant = open.IsConstant; made.Constant = open.Constant; made.Name = open.Name;
                if (open.Implementation != null)
                    made.Implementation = open.Implementation.IsGenericTypeDefinition ? open.Implementation.MakeGenericType(service.GetGenericArguments()) : open.Implementation;
                made.Parameters.AddRange(open.Parameters);
            }
            return _implicit[(service, open)] = made;
        }

        static bool IsSelfBindable(Type t) =>
            t.IsClass && !t.IsAbstract && !t.ContainsGenericParameters && t != typeof(string)
            && !typeof(Delegate).IsAssignableFrom(t) && t.GetConstructors(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Length > 0;

        public bool CanResolve(Type service)
        {
            lock (_sync) return FindBinding(service, null) != null;
        }

        // ---- resolution ----
        public T Get<T>(params IParameter[] parameters) => (T)Get(typeof(T), parameters);
        public object Get(Type service, params IParameter[] parameters)
        {
            lock (_sync) return Resolve(service, null, null, null, parameters, optional: false);
        }
        public T Get<T>(string name, params IParameter[] parameters) => (T)Get(typeof(T), name, parameters);
        public object Get(Type service, string name, params IParameter[] parameters)
        {
            if (name == null) throw new ArgumentNullException(nameof(name));
            lock (_sync) return Resolve(service, name, null, null, parameters, optional: false);
        }
        public T TryGet<T>(params IParameter[] parameters) => (T)(TryGet(typeof(T), parameters) ?? default(T));
        public object TryGet(Type service, params IParameter[] parameters)
        {
            lock (_sync) return Resolve(service, null, null, null, parameters, optional: true);
        }

        public void Inject(object instance)
        {
            if (instance == null) throw new ArgumentNullException(nameof(instance));
            lock (_sync) InjectMembers(instance, new Context(this, instance.GetType(), null, null, null));
        }

        object Resolve(Type service, string name, Context parent, ITarget target, IEnumerable<IParameter> parameters, bool optional)
        {
            Binding binding = FindBinding(service, name);
            if (binding == null)
            {
                if (optional) return null;
                throw new ActivationException("No binding " + (name != null ? "named '" + name + "' " : "") + "for " + service.FullName + Chain(parent, target));
            }
            if (binding.HasInstance) return binding.Instance;
            if (binding.IsConstant) return binding.Constant;

            // Bindings being activated on this thread, across the nested Get calls that ToMethod makes too.
            if (_activating.Contains(binding))
                throw new ActivationException("Cyclical dependency on " + service.FullName + Chain(parent, target)
                    + " [activating: " + string.Join(" <- ", _activating.Reverse().Select(b => b.Service.Name)) + "]");

            var ctx = new Context(this, service, parent, target, (parameters ?? Enumerable.Empty<IParameter>()).Concat(binding.Parameters)) { Binding = binding };
            object scope = binding.Scope?.Invoke(ctx);
            if (scope != null && binding.ScopedInstances.TryGetValue(scope, out var cached)) return cached;
            _activating.Push(binding);
            try { return Activate(binding, ctx, scope); }
            finally { _activating.Pop(); }
        }

        object Activate(Binding binding, Context ctx, object scope)
        {
            object instance = binding.Method != null ? binding.Method(ctx) : Construct(binding.ImplementationOrSelf, ctx);
            if (binding.Singleton) { binding.Instance = instance; binding.HasInstance = true; }
            if (scope != null) binding.ScopedInstances.AddOrUpdate(scope, instance);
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
            // A class whose constructors are all non-public is still built here from those
            // constructors; Ninject with its default settings, where InjectNonPublic is false,
            // selects only public constructors.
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
            || FindBinding(target.Type, null) != null
            || (p != null && p.HasDefaultValue);

        object ResolveParameter(Context ctx, ITarget target, ParameterInfo p)
        {
            IParameter given = ctx.Parameters.FirstOrDefault(x => x.AppliesTo(target));
            if (given != null) return given.GetValue(ctx, target);
            IParameterResolver resolver = ParameterResolvers.FirstOrDefault(r => r.Handles(ctx, target));
            if (resolver != null) return resolver.Resolve(ctx, target);
            if (p != null && p.HasDefaultValue && FindBinding(target.Type, null) == null) return p.DefaultValue;
            return Resolve(target.Type, null, ctx, target, null, optional: false);
        }

        void InjectMembers(object instance, Context ctx)
        {
            // This walks each class from the instance's own type up to, but not including, object.
            // It fills non-public fields and properties marked [Inject] as well as public ones;
            // Ninject with its default settings injects only public members.
            for (Type t = instance.GetType(); t != null && t != typeof(object); t = t.BaseType)
            {
                foreach (var f in t.GetFields(Members))
                    if (f.IsDefined(typeof(InjectAttribute), false))
                        f.SetValue(instance, Resolve(f.FieldType, null, ctx, Target.Of(f), null, optional: false));
                foreach (var pr in t.GetProperties(Members))
                    if (pr.IsDefined(typeof(InjectAttribute), false))
                    {
                        var setter = pr.GetSetMethod(true) ?? throw new ActivationException("[Inject] property " + t.FullName + "." + pr.Name + " has no setter");
                        setter.Invoke(instance, new[] { Resolve(pr.PropertyType, null, ctx, Target.Of(pr), null, optional: false) });
                    }
            }
        }
    }
}
