using Planet.Model.Entity;
using Planet.Model.Options;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Entity.Mobs
{
    /// <summary>
    /// Creeper view; its swelling comes with the server's mob animation.
    /// </summary>
    public class CreeperMobView : MobEntityView, ICreeperMobView
    {
        public CreeperMobView([Resource("Prefabs/Entity/Creeper",
                  Name = "Creeper", ScenePath = "Entities/Mobs")] TestableGameObject obj,
                ICreeperMob mob, ISetupProtocolSettings protocolSettings, IUnityEventService eventService)
            : base(obj, mob, protocolSettings, eventService)
        {
        }
    }
}
