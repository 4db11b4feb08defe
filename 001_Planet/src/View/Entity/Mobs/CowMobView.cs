using Planet.Model.Entity;
using Planet.Model.Options;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Entity.Mobs
{
    /// <summary>
    /// Cow view; it binds the cow prefab and scene path.
    /// </summary>
    public class CowMobView : MobEntityView, ICowMobView
    {
        public CowMobView([Resource("Prefabs/Entity/Cow",
                  Name = "Cow", ScenePath = "Entities/Mobs")] TestableGameObject obj,
                ICowMob mob, ISetupProtocolSettings protocolSettings, IUnityEventService eventService)
            : base(obj, mob, protocolSettings, eventService)
        {
        }
    }
}
