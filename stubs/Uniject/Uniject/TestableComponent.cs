// Stand-in for the injection library (Uniject): ITestableComponent, TestableComponent and the engine behaviour that relays frames to them.
using System;
using System.Collections.Generic;
using UnityEngine;
using Uniject.Impl;

namespace Uniject
{
    public interface ITestableComponent
    {
        TestableGameObject Obj { get; }
        /// <summary>Whether the component's object is active (setting it activates or deactivates the object).</summary>
        bool Enabled { get; set; }
    }

    /// <summary>
    /// A plain class living on a scene object. Its [Specify] fields and properties are filled by this
    /// constructor, before the subclass constructor body runs. Update runs every host frame while the
    /// object is active; OnDestroy when the object is destroyed.
    /// </summary>
    public abstract class TestableComponent : ITestableComponent
    {
        protected TestableComponent(TestableGameObject obj)
        {
            Obj = obj ?? throw new ArgumentNullException(nameof(obj));
            obj.RegisterComponent(this);
            SpecifyInjector.Fill(this);
        }

        public TestableGameObject Obj { get; }

        public bool Enabled
        {
            get => Obj.activeSelf;
            set => Obj.SetActive(value);
        }

        /// <summary>Called once per host frame while the object is active.</summary>
        public virtual void Update() { }

        /// <summary>Called when the object is destroyed.</summary>
        public virtual void OnDestroy() { }
    }
}

namespace Uniject.Impl
{
    /// <summary>
    /// The engine behaviour on each GameObject that carries testable components: the host loop's
    /// Update and the object's destruction reach the components through it.
    /// </summary>
    public sealed class TestableComponentHost : MonoBehaviour
    {
        // Kept outside the behaviour so an engine copy of the object (Instantiate) starts without components, as in the engine.
        static readonly System.Runtime.CompilerServices.ConditionalWeakTable<GameObject, List<TestableComponent>> s_components =
            new System.Runtime.CompilerServices.ConditionalWeakTable<GameObject, List<TestableComponent>>();

        internal static List<TestableComponent> ComponentsOf(GameObject go) => s_components.GetValue(go, _ => new List<TestableComponent>());
        List<TestableComponent> Own => ComponentsOf(gameObject);

        /// <summary>The testable components on this object, in order.</summary>
        public IList<TestableComponent> Components => Own.AsReadOnly();

        internal static TestableComponentHost For(GameObject go) =>
            go.GetComponent<TestableComponentHost>() ?? go.AddComponent<TestableComponentHost>();

        internal void Add(TestableComponent component) => Own.Add(component);

        void Update()
        {
            foreach (var c in Own.ToArray())
            {
                if (!isActiveAndEnabled) return;
                c.Update();
            }
        }

        void OnDestroy()
        {
            var own = Own;
            foreach (var c in own.ToArray())
            {
                c.OnDestroy();
                c.Obj.UnregisterComponent(c);
            }
            own.Clear();
        }
    }
}
