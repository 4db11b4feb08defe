/*
 * Binds the zombie baby prefab and scene path to a zombie view, reusing ZombieMobView unchanged
 * apart from the resource and the entity interface passed in.
 */
using UnityEngine;
using Uniject;
using Uniject.Impl;
using Planet.Model.Entity;
using Planet.Model.Options;

namespace Planet.View.Entity
{
    public class ZombieBabyMobView : ZombieMobView ,IZombieBabyMobView
    {
        public ZombieBabyMobView([Resource("Prefabs/Entity/ZombieBaby",
                                 Name = "ZombieBaby", ScenePath = "Entities/Mobs")] TestableGameObject obj,
                IZombieBabyMob zombieBabyMapEntity, ISetupProtocolSettings protocolSettings, IUnityEventService eventService) 
            : base(obj, zombieBabyMapEntity, protocolSettings, eventService)
        {}
    }
}
