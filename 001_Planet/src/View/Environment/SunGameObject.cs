using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Environment
{
    /// <summary>
    /// The sun's body inside the sun object that the sun controller moves across the sky.
    /// </summary>
    public class SunGameObject : TestableComponent, ISunGameObject
    {
        public SunGameObject([Specify(Path = "Sky/Sun/Body")] TestableGameObject obj) : base(obj)
        {
        }

        [Specify]
        public MeshRenderer MeshRenderer { get; private set; }

        public Vector3 LocalScale
        {
            get { return Obj.Transform.LocalScale; }
            set { Obj.Transform.LocalScale = value; }
        }

        public void SetActive(bool state)
        {
            Obj.SetActive(state);
        }

        public void SetColor(Color32 color)
        {
            MeshRenderer.material.color = color;
        }
    }
}
