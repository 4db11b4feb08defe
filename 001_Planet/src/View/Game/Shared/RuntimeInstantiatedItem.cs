using System.Collections.Generic;
using Uniject;
using Uniject.Interface;
using UnityEngine;

namespace Planet.View.Game.Shared
{
    /// <summary>
    /// Base of the parts made at run time from a prefab. Initialize hangs the object under its
    /// parent at unit scale without moving it in the parent's space; Release destroys the object.
    /// </summary>
    public abstract class RuntimeInstantiatedItem : TestableComponent, IRuntimeInstantiatedItem
    {
        protected RuntimeInstantiatedItem(TestableGameObject obj)
            : base(obj)
        {
        }

        public virtual void Initialize(ITransform parent, string name)
        {
            var localPosition = Obj.Transform.LocalPosition;
            var localRotation = Obj.Transform.LocalRotation;
            Obj.Transform.Parent = parent;
            // Setting the parent keeps the world placement; a new item belongs at its prefab
            // placement inside the parent instead.
            Obj.Transform.LocalPosition = localPosition;
            Obj.Transform.LocalRotation = localRotation;
            Obj.Transform.LocalScale = Vector3.one;
            Obj.name = name;
        }

        public virtual IList<IReleasable> Release()
        {
            Obj.Destroy();
            return new List<IReleasable>();
        }
    }
}
