/*
 * Wraps the Sky/Sun/Glow scene object so callers can show or hide it and tint its material.
 */
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Environment
{
    /// <summary>
    /// The halo around the sun at sunrise and sunset.
    /// </summary>
    public class GlowGameObject : TestableComponent, IGlowGameObject
    {
        /// <summary>
        /// Found at this scene path rather than loaded from a prefab.
        /// </summary>
        public GlowGameObject([Specify(Path = "Sky/Sun/Glow")] TestableGameObject obj) : base(obj)
        {
        }

        [Specify]
        public MeshRenderer MeshRenderer { get; private set; }

        public void SetActive(bool state)
        {
            Obj.SetActive(state);
        }

        public void SetColor(Color32 color)
        {
            // Reading material gives this renderer its own material instance, so the tint does not
            // reach other renderers.
            MeshRenderer.material.color = color;
        }
    }
}
