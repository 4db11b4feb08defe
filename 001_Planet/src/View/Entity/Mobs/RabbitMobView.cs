using Planet.Model.Entity;
using Planet.Model.Options;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Entity.Mobs
{
    /// <summary>
    /// Rabbit view; it binds the rabbit prefab and scene path.
    /// </summary>
    public class RabbitMobView : MobEntityView, IRabbitMobView
    {
        public RabbitMobView([Resource("Prefabs/Entity/Rabbit",
                  Name = "Rabbit", ScenePath = "Entities/Mobs")] TestableGameObject obj,
                IRabbitMob mob, ISetupProtocolSettings protocolSettings, IUnityEventService eventService)
            : base(obj, mob, protocolSettings, eventService)
        {
        }
    }
}
