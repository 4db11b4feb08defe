/*
 * Shows one particle for an eaten item, cropping the eating-particles atlas material to the item's
 * texture rectangle and tinting it grey by a light level. The constructor sets the particle
 * system's fixed local position and assigns the atlas material once.
 */
using Planet.Model.Atlas;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.SFX
{
    public class EatingSfxView : TestableComponent, IEatingSfxView
    {
        [Specify]
        private ParticleSystem _particleSystem;

        [Specify]
        private Renderer _renderer;

        public EatingSfxView([Resource("Prefabs/Particles/EatParticle", ScenePath = "UI Root/ItemGO")] TestableGameObject obj,
            IAtlasResources atlasResources) : base(obj)
        {
            _particleSystem.gameObject.transform.localPosition = new Vector3(0.3f, -0.3f, 1.5f);
            _renderer.material = atlasResources.EatingParticlesAtlas.Material;
        }

        public void ShowEatenParticles(Rect textureRect, float particlesLight)
        {
            // The offset moves 0.01 inward and the size shrinks by 0.03, so a rect at (0.25, 0.5)
            // of size 0.25 samples from (0.26, 0.51) with size 0.22, staying inside the rect.
            _renderer.material.mainTextureOffset = new Vector2(textureRect.xMin + 0.01f, textureRect.yMin + 0.01f);
            _renderer.material.mainTextureScale = new Vector2(textureRect.width - 0.03f, textureRect.height - 0.03f);
            _particleSystem.startColor = new Color(particlesLight, particlesLight, particlesLight);
            _particleSystem.Emit(1);
        }
    }
}
