using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Environment
{
    /// <summary>
    /// One star; the stars controller merges the stars' meshes into one and destroys them.
    /// </summary>
    public class StarGameObject : TestableComponent, IStarGameObject
    {
        public StarGameObject([Resource("Prefabs/Environment/Star", ScenePath = "Sky/Stars")] TestableGameObject obj) : base(obj)
        {
        }

        [Specify]
        public MeshFilter MeshFilter { get; private set; }

        public ITransform Transform
        {
            get { return Obj.Transform; }
        }

        public Vector3 LocalScale
        {
            get { return Obj.Transform.LocalScale; }
            set { Obj.Transform.LocalScale = value; }
        }

        public void Destroy()
        {
            Obj.Destroy();
        }
    }
}
