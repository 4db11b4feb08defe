using Planet.Model.Entity;
using Planet.Model.Options;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Entity.Mobs
{
    /// <summary>
    /// Pig view; it binds the pig prefab and scene path.
    /// </summary>
    public class PigMobView : MobEntityView, IPigMobView
    {
        public PigMobView([Resource("Prefabs/Entity/Pig",
                  Name = "Pig", ScenePath = "Entities/Mobs")] TestableGameObject obj,
                IPigMob mob, ISetupProtocolSettings protocolSettings, IUnityEventService eventService)
            : base(obj, mob, protocolSettings, eventService)
        {
        }
    }
}
