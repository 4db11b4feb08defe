using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Environment
{
    /// <summary>
    /// The moon's body inside the moon object that the moon controller moves across the sky.
    /// </summary>
    public class MoonGameObject : TestableComponent, IMoonGameObject
    {
        public MoonGameObject([Specify(Path = "Sky/Moon/Body")] TestableGameObject obj) : base(obj)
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
    }
}
