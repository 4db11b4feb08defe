using Planet.Model.Entity;
using Planet.Model.Options;
using protocol;
using UnityEngine;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Entity.Mobs
{
    /// <summary>
    /// Slime view; the server's metadata gives the slime's size code, and the model is scaled to
    /// the size of the slime's box.
    /// </summary>
    public class SlimeMobView : MobEntityView, ISlimeMobView
    {
        private readonly ISlimeMob _slime;

        public SlimeMobView([Resource("Prefabs/Entity/Slime",
                            Name = "Slime", ScenePath = "Entities/Mobs")] TestableGameObject obj,
                ISlimeMob mob, ISetupProtocolSettings protocolSettings, IUnityEventService eventService)
            : base(obj, mob, protocolSettings, eventService)
        {
            _slime = mob;
        }

        public override void Initialize(long id, pMapPosition mapPosition, pMapEntity mapEntity)
        {
            // The size decides the box, so it is set before the base places the slime.
            _slime.Initialize(mapEntity.metadata);
            ModelScale = Vector3.one * _slime.Width;
            base.Initialize(id, mapPosition, mapEntity);
        }
    }
}
