/*
 * Binds the zombie prefab and scene path to a mob entity view and passes the zombie entity and its
 * settings straight to MobEntityView.
 */
using Planet.Model.Entity;
using Planet.Model.Options;
using Uniject;
using Uniject.Impl;
using protocol;

namespace Planet.View.Entity
{
    public class ZombieMobView : MobEntityView, IZombieMobView
    {
        public ZombieMobView([Resource("Prefabs/Entity/Zombie",
                             Name = "Zombie", ScenePath = "Entities/Mobs")] TestableGameObject obj,
                IZombieMob zombieMapEntity, ISetupProtocolSettings protocolSettings, IUnityEventService eventService) 
            : base(obj, zombieMapEntity, protocolSettings, eventService)
        {}
    }
}
