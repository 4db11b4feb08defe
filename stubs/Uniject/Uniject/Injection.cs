// Stand-in for the injection library (Uniject): how [Resource] and [Specify] are filled, the kernel extension that applies them, and the module that installs it.
using System;
using System.Linq;
using System.Reflection;
using Ninject;
using Ninject.Activation;
using Ninject.Modules;
using Ninject.Parameters;
using UnityEngine;

namespace Uniject.Impl
{
    /// <summary>
    /// Load this module first into every kernel that builds the client's objects (UnityInjector.CreateKernel
    /// does): it teaches the kernel [Resource] and [Specify] parameters and plain TestableGameObject
    /// parameters, and binds IUnityEventService (single) and IGenericFactory&lt;T&gt; (GenericFactory&lt;T&gt;).
    /// </summary>
    public class UnijectModule : NinjectModule
    {
        public override void Load()
        {
            if (!Kernel.ParameterResolvers.OfType<UnijectParameterResolver>().Any())
                Kernel.ParameterResolvers.Add(new UnijectParameterResolver());
            Bind<IUnityEventService>().To<UnityEventSource>().InSingletonScope();
            Bind(typeof(IGenericFactory<>)).To(typeof(GenericFactory<>));
        }
    }

    /// <summary>
    /// Fills constructor parameters marked [Resource] or [Specify], and gives a plain TestableGameObject
    /// parameter a new empty object named after the class being built.
    /// </summary>
    public sealed class UnijectParameterResolver : IParameterResolver
    {
        public bool Handles(IContext context, ITarget target) =>
            target.Site is ParameterInfo p
            && (p.IsDefined(typeof(ResourceAttribute), false) || p.IsDefined(typeof(SpecifyAttribute), false) || SceneGraph.IsObjectType(p.ParameterType));

        public object Resolve(IContext context, ITarget target)
        {
            var p = (ParameterInfo)target.Site;
            var resource = p.GetCustomAttribute<ResourceAttribute>(false);
            if (resource != null) return SceneGraph.LoadResource(resource, p.ParameterType, context.Kernel);
            var specify = p.GetCustomAttribute<SpecifyAttribute>(false);
            if (specify != null)
            {
                string path = specify.Path ?? specify.Name;
                if (string.IsNullOrEmpty(path)) throw new ActivationException("[Specify] on constructor parameter " + p.Name + " of " + p.Member.DeclaringType + " needs a name or Path");
                if (p.ParameterType.IsArray) return SceneGraph.FromChildren(SceneGraph.Walk(null, path, create: false), p.ParameterType.GetElementType(), context.Kernel);
                return SceneGraph.Provide(SceneGraph.FindOrCreate(null, path), p.ParameterType, context.Kernel);
            }
            var go = new GameObject((context.Implementation ?? p.Member.DeclaringType).Name);
            return SceneGraph.Provide(go, p.ParameterType, context.Kernel);
        }
    }

    /// <summary>Fills the [Specify] fields and properties of a TestableComponent from its object.</summary>
    static class SpecifyInjector
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        internal static void Fill(TestableComponent component)
        {
            if (!(component.Obj is UnityGameObject owner)) return;
            var filled = new System.Collections.Generic.HashSet<MethodInfo>(); // base definitions of the property setters already filled
            for (Type t = component.GetType(); t != null && t != typeof(TestableComponent); t = t.BaseType)
            {
                foreach (var f in t.GetFields(Members))
                {
                    var s = f.GetCustomAttribute<SpecifyAttribute>(false);
                    if (s != null) f.SetValue(component, Find(owner, s, f.FieldType, component, f.Name));
                }
                foreach (var pr in t.GetProperties(Members))
                {
                    var s = pr.GetCustomAttribute<SpecifyAttribute>(false);
                    if (s == null) continue;
                    var setter = pr.GetSetMethod(true) ?? throw new InvalidOperationException("[Specify] property " + t.FullName + "." + pr.Name + " has no setter");
                    // An override's [Specify] wins over the one on the property it overrides.
                    if (!filled.Add(setter.GetBaseDefinition())) continue;
                    setter.Invoke(component, new[] { Find(owner, s, pr.PropertyType, component, pr.Name) });
                }
            }
        }

        static object Find(UnityGameObject owner, SpecifyAttribute s, Type type, TestableComponent component, string member)
        {
            bool array = type.IsArray; // an array is taken from the object's children and creates nothing
            GameObject go = s.Path != null ? SceneGraph.Walk(null, s.Path, create: !array)
                          : string.IsNullOrEmpty(s.Name) ? owner.obj
                          : SceneGraph.Walk(owner.obj, s.Name, create: !array);
            try { return array ? SceneGraph.FromChildren(go, type.GetElementType(), owner.Kernel) : SceneGraph.Provide(go, type, owner.Kernel); }
            catch (Exception e) when (!(e is ActivationException))
            {
                throw new InvalidOperationException("[Specify] " + component.GetType().FullName + "." + member + ": " + e.Message, e);
            }
        }
    }

    /// <summary>Scene lookups shared by [Resource] and [Specify].</summary>
    static class SceneGraph
    {
        /// <summary>Types that stand for a scene object itself.</summary>
        internal static bool IsObjectType(Type t) => t == typeof(GameObject) || (typeof(TestableGameObject).IsAssignableFrom(t) && t.IsAssignableFrom(typeof(UnityGameObject)));

        static string LastPart(string path)
        {
            string trimmed = path.TrimEnd('/');
            int i = trimmed.LastIndexOf('/');
            return i >= 0 ? trimmed.Substring(i + 1) : trimmed;
        }

        static GameObject Root(string name) => EngineLoop.GetRootGameObjects().FirstOrDefault(g => g.name == name);

        /// <summary>The object at a path under <paramref name="start"/> (or from the scene root when null), inactive ones included; missing parts are created.</summary>
        internal static GameObject FindOrCreate(GameObject start, string path) => Walk(start, path, create: true);

        /// <summary>The object at a path, as <see cref="FindOrCreate"/>; without <paramref name="create"/>, null where a part is missing.</summary>
        internal static GameObject Walk(GameObject start, string path, bool create)
        {
            GameObject current = start;
            foreach (var part in path.Split('/'))
            {
                if (part.Length == 0) continue;
                GameObject next = current == null ? Root(part) : current.transform.Find(part)?.gameObject;
                if (next == null)
                {
                    if (!create) return null;
                    next = new GameObject(part);
                    if (current != null) next.transform.SetParent(current.transform, false);
                }
                current = next;
            }
            return current ?? throw new ArgumentException("empty scene path");
        }

        internal static object LoadResource(ResourceAttribute a, Type type, IKernel kernel)
        {
            if (!IsObjectType(type))
            {
                if (!typeof(UnityEngine.Object).IsAssignableFrom(type))
                    throw new ActivationException("[Resource(\"" + a.Path + "\")] cannot fill a parameter of type " + type.FullName);
                return Resources.Load(a.Path, type);
            }
            string name = a.Name ?? LastPart(a.Path);
            GameObject parent = string.IsNullOrEmpty(a.ScenePath) ? null : FindOrCreate(null, a.ScenePath);
            GameObject go = null;
            if (a.DontCreateDuplicates)
                go = parent == null ? Root(name) : parent.transform.Find(name)?.gameObject;
            if (go == null)
            {
                var prefab = (GameObject)Resources.Load(a.Path, typeof(GameObject));
                go = parent == null ? UnityEngine.Object.Instantiate(prefab) : UnityEngine.Object.Instantiate(prefab, parent.transform, false);
                go.name = name;
            }
            return Provide(go, type, kernel);
        }

        /// <summary>
        /// What an array member or parameter takes from an object: for each direct child, in order, the child (for
        /// GameObject or TestableGameObject elements) or its existing component of the element type; children without
        /// one are skipped. Empty when the object is missing; nothing is created.
        /// </summary>
        internal static Array FromChildren(GameObject go, Type element, IKernel kernel)
        {
            var found = new System.Collections.Generic.List<object>();
            for (int i = 0; go != null && i < go.transform.childCount; i++)
            {
                GameObject child = go.transform.GetChild(i).gameObject;
                object item = element == typeof(GameObject) ? child
                            : IsObjectType(element) ? UnityGameObject.For(child, kernel)
                            : typeof(Component).IsAssignableFrom(element) ? child.GetComponent(element)
                            : (object)(element.IsInterface ? child.GetComponent(element) : null) ?? UnityGameObject.For(child, kernel).FindComponent(element);
                if (item != null) found.Add(item);
            }
            Array result = Array.CreateInstance(element, found.Count);
            for (int i = 0; i < found.Count; i++) result.SetValue(found[i], i);
            return result;
        }

        /// <summary>What a member or parameter of the given type takes from an object: the object, or its component of that type.</summary>
        internal static object Provide(GameObject go, Type type, IKernel kernel)
        {
            if (type == typeof(GameObject)) return go;
            if (IsObjectType(type)) return UnityGameObject.For(go, kernel);
            if (typeof(Component).IsAssignableFrom(type) || type.IsInterface)
            {
                Component c = go.GetComponent(type);
                if (c != null) return c;
                if (typeof(Component).IsAssignableFrom(type) && !type.IsAbstract) return go.AddComponent(type);
            }
            var wrapper = UnityGameObject.For(go, kernel);
            TestableComponent existing = wrapper.FindComponent(type);
            if (existing != null) return existing;
            if (typeof(TestableComponent).IsAssignableFrom(type) || typeof(ITestableComponent).IsAssignableFrom(type) || type.IsInterface)
            {
                IKernel k = wrapper.Kernel ?? kernel ?? UnityInjector.Kernel
                    ?? throw new InvalidOperationException("no kernel to build " + type.FullName + " on " + go.name + " (set UnityInjector.Kernel)");
                return k.Get(type, new TypeMatchingConstructorArgument(typeof(UnityGameObject), wrapper));
            }
            throw new InvalidOperationException("cannot take a " + type.FullName + " from object " + go.name);
        }
    }
}
