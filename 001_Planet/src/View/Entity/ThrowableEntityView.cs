using System.Collections.Generic;
using Planet.Model.Atlas;
using Planet.Model.Entity;
using Planet.Model.Options;
using protocol;
using UnityEngine;
using Uniject;
using Uniject.Impl;
using Uniject.Interface;

namespace Planet.View.Entity
{
    /// <summary>
    /// Base of the thrown items (snowball, egg): a small quad cut from the weapon and armor atlas,
    /// and a burst of particles where it lands.
    /// </summary>
    public abstract class ThrowableEntityView : ProjectileEntityView, IThrowableEntityView
    {
        [Specify("Model")]
        private MeshRenderer _renderer;

        [Specify("Particle")]
        private ParticleSystem _particle;

        protected ThrowableEntityView(TestableGameObject obj, IMapEntity mapEntity, ISetupProtocolSettings protocolSettings,
            IUnityEventService eventService, IAtlasResources atlasResources)
            : base(obj, mapEntity, protocolSettings, eventService)
        {
            Rect rect = atlasResources.GetWeaponArmorTextureRect(TextureName);
            _renderer.material = atlasResources.WeaponArmorAtlas.Material;
            _renderer.material.mainTextureOffset = new Vector2(rect.xMin, rect.yMin);
            _renderer.material.mainTextureScale = new Vector2(rect.width, rect.height);
        }

        /// <summary>
        /// Name of the item's texture in the weapon and armor atlas.
        /// </summary>
        protected abstract string TextureName { get; }

        public override void Initialize(long id, pMapPosition mapPosition, pMapEntity mapEntity)
        {
            _renderer.enabled = true;
            base.Initialize(id, mapPosition, mapEntity);
        }

        /// <summary>
        /// The item disappears into its particles.
        /// </summary>
        public void PlayParticle()
        {
            _renderer.enabled = false;
            _particle.Play();
        }

        /// <summary>
        /// Milliseconds the particles live, so the view is removed once they are gone.
        /// </summary>
        public int GetDelayTimeToRemove()
        {
            return (int)(_particle.startLifetime * 1000f);
        }

        public override void SetColor(byte lightLevel, Color color)
        {
            base.SetColor(lightLevel, color);
            _renderer.material.color = color;
        }

        public override IList<IReleasable> Release()
        {
            _particle.Stop();
            return base.Release();
        }
    }
}
