// Stand-in for the injection library (Uniject): TestableGameObject and ITransform, and their engine-backed forms UnityGameObject and UnityTransform.
using System;
using System.Collections.Generic;
using System.Linq;
using Ninject;
using UnityEngine;
using Uniject.Impl;

namespace Uniject
{
    /// <summary>A scene object as the client's components see it.</summary>
    public abstract class TestableGameObject
    {
        /// <summary>The kernel that made this object (for components [Specify] builds on its children); null when made by hand.</summary>
        internal IKernel Kernel;

        public abstract ITransform Transform { get; }
        public abstract string name { get; set; }
        public abstract int layer { get; set; }
        public abstract bool activeSelf { get; }
        public abstract bool activeInHierarchy { get; }
        /// <summary>Set: SetActive; get: activeInHierarchy.</summary>
        public bool active { get => activeInHierarchy; set => SetActive(value); }
        public abstract void SetActive(bool value);
        /// <summary>Destroys the object (at the end of the frame, as the engine does).</summary>
        public abstract void Destroy();
        public abstract bool destroyed { get; }

        public abstract T AddComponent<T>() where T : Component;
        /// <summary>An engine component of the type, or a testable component of the type; null when neither.</summary>
        public abstract T GetComponent<T>() where T : class;

        /// <summary>The testable components built on this object, in order.</summary>
        public abstract IList<TestableComponent> Components { get; }

        internal abstract void RegisterComponent(TestableComponent component);
        internal abstract void UnregisterComponent(TestableComponent component);
        internal TestableComponent FindComponent(Type type) => Components.FirstOrDefault(type.IsInstanceOfType);
    }

    /// <summary>Position, rotation, scale and parent of a scene object.</summary>
    public interface ITransform
    {
        Vector3 Position { get; set; }
        Vector3 LocalPosition { get; set; }
        Quaternion Rotation { get; set; }
        Quaternion LocalRotation { get; set; }
        Vector3 LocalScale { get; set; }
        Vector3 Forward { get; set; }
        Vector3 Up { get; set; }
        Vector3 Right { get; set; }
        /// <summary>Set keeps the world placement, as the engine's parent setter does; null detaches.</summary>
        ITransform Parent { get; set; }
        /// <summary>The engine transform behind this one.</summary>
        UnityEngine.Transform Transform { get; }
        void LookAt(Vector3 point);
        void Rotate(Vector3 eulerAngles);
        void RotateAround(Vector3 point, Vector3 axis, float angle);
        void Translate(Vector3 translation);
        Vector3 TransformPoint(Vector3 point);
        Vector3 InverseTransformPoint(Vector3 point);
        T[] GetComponentsInChildren<T>();
    }
}

namespace Uniject.Impl
{
    /// <summary>A TestableGameObject backed by an engine GameObject.</summary>
    public class UnityGameObject : TestableGameObject
    {
        /// <summary>The engine object (the client reads it as ((UnityGameObject) obj).obj).</summary>
        public readonly GameObject obj;
        readonly UnityTransform _transform;

        static readonly System.Runtime.CompilerServices.ConditionalWeakTable<GameObject, UnityGameObject> s_wrappers =
            new System.Runtime.CompilerServices.ConditionalWeakTable<GameObject, UnityGameObject>();

        /// <summary>The wrapper of an engine object (one per object when made through here).</summary>
        internal static UnityGameObject For(GameObject go, IKernel kernel)
        {
            var w = s_wrappers.GetValue(go, g => new UnityGameObject(g));
            if (w.Kernel == null) w.Kernel = kernel;
            return w;
        }

        public UnityGameObject(GameObject obj)
        {
            this.obj = obj ?? throw new ArgumentNullException(nameof(obj));
            _transform = new UnityTransform(obj);
        }

        public override ITransform Transform => _transform;
        public override string name { get => obj.name; set => obj.name = value; }
        public override int layer { get => obj.layer; set => obj.layer = value; }
        public override bool activeSelf => obj.activeSelf;
        public override bool activeInHierarchy => obj.activeInHierarchy;
        public override void SetActive(bool value) => obj.SetActive(value);
        public override void Destroy() => UnityEngine.Object.Destroy(obj);
        public override bool destroyed => obj == null;

        public override T AddComponent<T>() => obj.AddComponent<T>();
        public override T GetComponent<T>()
        {
            if (typeof(Component).IsAssignableFrom(typeof(T)) || typeof(T).IsInterface)
            {
                var c = obj.GetComponent(typeof(T));
                if (c != null) return c as T;
            }
            return FindComponent(typeof(T)) as T;
        }

        public override IList<TestableComponent> Components => TestableComponentHost.ComponentsOf(obj).AsReadOnly();
        internal override void RegisterComponent(TestableComponent component) => TestableComponentHost.For(obj).Add(component);
        internal override void UnregisterComponent(TestableComponent component) => TestableComponentHost.ComponentsOf(obj).Remove(component);

        public override string ToString() => "UnityGameObject(" + obj.name + ")";
    }

    /// <summary>An ITransform backed by an engine Transform.</summary>
    public class UnityTransform : ITransform
    {
        readonly UnityEngine.Transform _t;

        public UnityTransform(GameObject obj) : this((obj ?? throw new ArgumentNullException(nameof(obj))).transform) { }
        public UnityTransform(UnityEngine.Transform transform) { _t = transform ?? throw new ArgumentNullException(nameof(transform)); }

        public UnityEngine.Transform Transform => _t;
        public Vector3 Position { get => _t.position; set => _t.position = value; }
        public Vector3 LocalPosition { get => _t.localPosition; set => _t.localPosition = value; }
        public Quaternion Rotation { get => _t.rotation; set => _t.rotation = value; }
        public Quaternion LocalRotation { get => _t.localRotation; set => _t.localRotation = value; }
        public Vector3 LocalScale { get => _t.localScale; set => _t.localScale = value; }
        public Vector3 Forward { get => _t.forward; set => _t.forward = value; }
        public Vector3 Up { get => _t.up; set => _t.up = value; }
        public Vector3 Right { get => _t.right; set => _t.right = value; }
        public ITransform Parent
        {
            get => _t.parent == null ? null : new UnityTransform(_t.parent);
            set => _t.parent = value?.Transform;
        }
        public void LookAt(Vector3 point) => _t.LookAt(point);
        public void Rotate(Vector3 eulerAngles) => _t.Rotate(eulerAngles);
        public void RotateAround(Vector3 point, Vector3 axis, float angle) => _t.RotateAround(point, axis, angle);
        public void Translate(Vector3 translation) => _t.Translate(translation);
        public Vector3 TransformPoint(Vector3 point) => _t.TransformPoint(point);
        public Vector3 InverseTransformPoint(Vector3 point) => _t.InverseTransformPoint(point);
        public T[] GetComponentsInChildren<T>() => _t.GetComponentsInChildren<T>();

        public override bool Equals(object other) => other is UnityTransform u && u._t == _t;
        public override int GetHashCode() => _t.GetHashCode();
    }
}
