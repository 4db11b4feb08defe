using Planet.Model.Entity;
using Planet.Model.Options;
using UnityEngine;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Entity
{
    /// <summary>
    /// View for primed TNT: the block flashes white until it explodes.
    /// </summary>
    public class TNTItemView : MapEntityView, ITNTItemView
    {
        /// <summary>
        /// Flashes per second.
        /// </summary>
        private const float FlashRate = 2f;

        [Specify("Model")]
        private MeshRenderer _renderer;

        private Color _lightColor = Color.white;
        private float _time;

        public TNTItemView(
            [Resource("Prefabs/Entity/TNT", Name = "TNT", ScenePath = "Entities/TNT")] TestableGameObject obj,
            ITNTItem tntItem,
            ISetupProtocolSettings protocolSettings,
            IUnityEventService eventService)
            : base(obj, tntItem, protocolSettings, eventService)
        {
        }

        public override void SetColor(byte lightLevel, Color color)
        {
            base.SetColor(lightLevel, color);
            _lightColor = color;
        }

        public override void UnityEventServiceOnUpdate()
        {
            _time += Time.deltaTime;
            // Every second half of a flash period the block is lit white.
            bool lit = (_time * FlashRate) % 1f > 0.5f;
            _renderer.material.color = lit ? Color.white : _lightColor;
            base.UnityEventServiceOnUpdate();
        }
    }
}
