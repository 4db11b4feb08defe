using Planet.Model.Entity;
using Planet.Model.Options;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Entity.Mobs
{
    /// <summary>
    /// Young rabbit view; the rabbit view with the young rabbit's prefab.
    /// </summary>
    public class RabbitChildMobView : RabbitMobView, IRabbitChildMobView
    {
        public RabbitChildMobView([Resource("Prefabs/Entity/RabbitChild",
                  Name = "RabbitChild", ScenePath = "Entities/Mobs")] TestableGameObject obj,
                IRabbitChildMob mob, ISetupProtocolSettings protocolSettings, IUnityEventService eventService)
            : base(obj, mob, protocolSettings, eventService)
        {
        }
    }
}
