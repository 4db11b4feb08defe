using System;

namespace Planet.Controller
{
    /// <summary>
    /// Marks a controller member that the UI drives or listens to: it is used on the main thread
    /// only.
    /// </summary>
    [AttributeUsage(AttributeTargets.Event | AttributeTargets.Method | AttributeTargets.Property, AllowMultiple = false)]
    public sealed class UIAttribute : Attribute
    {
    }
}
