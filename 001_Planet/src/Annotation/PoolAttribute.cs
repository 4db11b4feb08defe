using System;

namespace Planet.Annotation
{
    /// <summary>
    /// Marks a parameter that names a pooled object; the name is given again each time the object is
    /// taken from its pool.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Field | AttributeTargets.Property)]
    public sealed class PoolAttribute : Attribute
    {
    }
}
