// Stand-in for the Ninject container: Ninject.Activation (the context of one resolution and the activation extension point).
using System;
using System.Collections.Generic;
using System.Reflection;
using Ninject.Parameters;

namespace Ninject.Activation
{
    /// <summary>What is being resolved, and for whom.</summary>
    public interface IRequest
    {
        /// <summary>The type asked for.</summary>
        Type Service { get; }
        /// <summary>The resolution that asked for this one (null at the top).</summary>
        IContext ParentContext { get; }
        /// <summary>The parameter, field or property being filled (null at the top).</summary>
        ITarget Target { get; }
    }

    /// <summary>A constructor parameter, or an [Inject] field or property.</summary>
    public interface ITarget
    {
        string Name { get; }
        Type Type { get; }
        /// <summary>The constructor (for a parameter), or the field or property.</summary>
        MemberInfo Member { get; }
        /// <summary>The ParameterInfo, FieldInfo or PropertyInfo, for reading its attributes.</summary>
        ICustomAttributeProvider Site { get; }
    }

    public interface IContext
    {
        IKernel Kernel { get; }
        IRequest Request { get; }
        /// <summary>The parameters given to this resolution (by the caller and by the binding).</summary>
        ICollection<IParameter> Parameters { get; }
        /// <summary>The class being built (null for ToMethod / ToConstant bindings).</summary>
        Type Implementation { get; }
    }

    /// <summary>
    /// Extension point: fills constructor parameters the container cannot fill by type alone
    /// (the injection library registers one for its [Resource] and [Specify] attributes).
    /// </summary>
    public interface IParameterResolver
    {
        /// <summary>True when this resolver supplies the value; called while choosing a constructor, so it must not build anything.</summary>
        bool Handles(IContext context, ITarget target);
        object Resolve(IContext context, ITarget target);
    }

    sealed class Target : ITarget
    {
        public Target(string name, Type type, MemberInfo member, ICustomAttributeProvider site) { Name = name; Type = type; Member = member; Site = site; }
        public string Name { get; }
        public Type Type { get; }
        public MemberInfo Member { get; }
        public ICustomAttributeProvider Site { get; }
        public static Target Of(ParameterInfo p) => new Target(p.Name, p.ParameterType, p.Member, p);
        public static Target Of(FieldInfo f) => new Target(f.Name, f.FieldType, f, f);
        public static Target Of(PropertyInfo p) => new Target(p.Name, p.PropertyType, p, p);
    }

    sealed class Context : IContext, IRequest
    {
        public Context(IKernel kernel, Type service, Context parent, ITarget target, IEnumerable<IParameter> parameters)
        {
            Kernel = kernel; Service = service; Parent = parent; Target = target;
            Parameters = new List<IParameter>(parameters ?? Array.Empty<IParameter>());
        }
        public IKernel Kernel { get; }
        public IRequest Request => this;
        public ICollection<IParameter> Parameters { get; }
        public Type Implementation { get; set; }
        public Type Service { get; }
        public Context Parent { get; }
        public IContext ParentContext => Parent;
        public ITarget Target { get; }
        internal object Binding { get; set; }
    }
}
