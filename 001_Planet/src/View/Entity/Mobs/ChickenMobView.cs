using Planet.Model.Entity;
using Planet.Model.Options;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Entity.Mobs
{
    /// <summary>
    /// Chicken view; it binds the chicken prefab and scene path.
    /// </summary>
    public class ChickenMobView : MobEntityView, IChickenMobView
    {
        public ChickenMobView([Resource("Prefabs/Entity/Chicken",
                  Name = "Chicken", ScenePath = "Entities/Mobs")] TestableGameObject obj,
                IChickenMob mob, ISetupProtocolSettings protocolSettings, IUnityEventService eventService)
            : base(obj, mob, protocolSettings, eventService)
        {
        }
    }
}
