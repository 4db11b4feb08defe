using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Environment
{
    /// <summary>
    /// One cloud of the sky, a mesh built by the environment factory and placed under the clouds.
    /// </summary>
    public class CloudGameObject : TestableComponent, ICloudGameObject
    {
        public CloudGameObject([Resource("Prefabs/Environment/Cloud", ScenePath = "Sky/Clouds")] TestableGameObject obj) : base(obj)
        {
        }

        [Specify]
        public MeshFilter MeshFilter { get; private set; }

        [Specify]
        public MeshRenderer Renderer { get; private set; }

        public Vector3 LocalPosition
        {
            get { return Obj.Transform.LocalPosition; }
            set { Obj.Transform.LocalPosition = value; }
        }

        public void Destroy()
        {
            Obj.Destroy();
        }

        public void Translate(float x, float y, float z)
        {
            Obj.Transform.LocalPosition += new Vector3(x, y, z);
        }

        /// <summary>
        /// The colour goes to this cloud's own material, so clouds are tinted one by one.
        /// </summary>
        public void SetColor(Color32 color)
        {
            Renderer.material.color = color;
        }
    }
}
