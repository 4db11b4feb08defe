// Stand-in for the injection library (Uniject): the [Resource] and [Specify] attributes.
using System;

namespace Uniject.Impl
{
    /// <summary>
    /// On a constructor parameter: the asset at <see cref="Path"/> (Resources.Load). For a GameObject or
    /// TestableGameObject parameter the asset is instantiated, named <see cref="Name"/> (default: the path's
    /// last part) and placed under the object at <see cref="ScenePath"/> (created where missing; at the
    /// scene root when unset). With <see cref="DontCreateDuplicates"/> an object of that name already
    /// there is reused instead.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class ResourceAttribute : Attribute
    {
        public ResourceAttribute(string path) { Path = path ?? throw new ArgumentNullException(nameof(path)); }
        public string Path { get; }
        public string ScenePath { get; set; }
        public string Name { get; set; }
        public bool DontCreateDuplicates { get; set; }
    }

    /// <summary>
    /// On a field or property of a TestableComponent: the object at <see cref="Name"/>, a path relative to
    /// the component's object ("" or none: the object itself), or at <see cref="Path"/>, a path from the
    /// scene root; objects along the way are created where missing. The member gets that object (for a
    /// GameObject or TestableGameObject member) or its component of the member's type: an engine component
    /// (added where missing) or a testable component (built through the kernel on that object where
    /// missing). An array member gets, from each direct child of that object in order, the child or its
    /// existing component of the element type (children without one are skipped); it creates nothing and is
    /// empty when the object is missing. On a constructor parameter, the name or path is taken from the scene root.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Parameter)]
    public sealed class SpecifyAttribute : Attribute
    {
        public SpecifyAttribute() { }
        public SpecifyAttribute(string name) { Name = name; }
        public string Name { get; }
        public string Path { get; set; }
        /// <summary>Missing objects are created in any case here (placeholders have no children); kept for the callers.</summary>
        public bool CreateIfMissing { get; set; }
    }
}
