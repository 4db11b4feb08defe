using Planet.Model.Entity;
using Planet.Model.Options;
using UnityEngine;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Entity
{
    /// <summary>
    /// View for the arrow map entity: the arrow model flies along its ballistic path and stays
    /// where it got stuck, hidden when it stuck in a creature.
    /// </summary>
    public class ArrowEntityView : ProjectileEntityView, IArrowEntityView
    {
        [Specify("Model")]
        private MeshRenderer _renderer;

        public ArrowEntityView(
            [Resource("Prefabs/Entity/Arrow", Name = "Arrow", ScenePath = "Entities/Projectiles")] TestableGameObject obj,
            IArrowEntity arrowEntity,
            ISetupProtocolSettings protocolSettings,
            IUnityEventService eventService)
            : base(obj, arrowEntity, protocolSettings, eventService)
        {
        }

        public override void Initialize(long id, protocol.pMapPosition mapPosition, protocol.pMapEntity mapEntity)
        {
            _renderer.enabled = true;
            base.Initialize(id, mapPosition, mapEntity);
        }

        public override void SetStuckPosition(Vector3 position, bool shouldBeHidden = false)
        {
            base.SetStuckPosition(position, shouldBeHidden);
            if (shouldBeHidden)
                _renderer.enabled = false;
        }

        public override void SetColor(byte lightLevel, Color color)
        {
            base.SetColor(lightLevel, color);
            _renderer.material.color = color;
        }
    }
}
