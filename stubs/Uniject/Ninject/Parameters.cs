// Stand-in for the Ninject container: Ninject.Parameters (values handed to one resolution).
using System;
using Ninject.Activation;

namespace Ninject.Parameters
{
    /// <summary>A value supplied for a constructor parameter of the object being built.</summary>
    public interface IParameter
    {
        string Name { get; }
        bool AppliesTo(ITarget target);
        object GetValue(IContext context, ITarget target);
    }

    /// <summary>Supplies the constructor parameter with the given name.</summary>
    public class ConstructorArgument : IParameter
    {
        readonly Func<IContext, object> _value;

        public ConstructorArgument(string name, object value) : this(name, _ => value) { }
        public ConstructorArgument(string name, Func<IContext, object> valueCallback)
        {
            Name = name ?? throw new ArgumentNullException(nameof(name));
            _value = valueCallback ?? throw new ArgumentNullException(nameof(valueCallback));
        }

        public string Name { get; }
        public bool AppliesTo(ITarget target) => target.Name == Name;
        public object GetValue(IContext context, ITarget target) => _value(context);
    }

    /// <summary>Supplies every constructor parameter whose type the value's declared type can be assigned to.</summary>
    public class TypeMatchingConstructorArgument : IParameter
    {
        readonly Type _type;
        readonly object _value;

        public TypeMatchingConstructorArgument(Type type, object value)
        {
            _type = type ?? throw new ArgumentNullException(nameof(type));
            _value = value;
        }

        public string Name => _type.Name;
        public bool AppliesTo(ITarget target) => target.Type.IsAssignableFrom(_type);
        public object GetValue(IContext context, ITarget target) => _value;
    }
}
