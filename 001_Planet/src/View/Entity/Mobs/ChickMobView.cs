/*
 * Swaps in the chick prefab and name while reusing all chicken view behaviour from ChickenMobView.
 */
using Planet.Model.Entity;
using Planet.Model.Options;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Entity.Mobs
{
    /// <summary>
    /// Chick view; the chicken view with the chick prefab.
    /// </summary>
    public class ChickMobView : ChickenMobView, IChickMobView
    {
        /// <summary>
        /// Only the Resource attribute differs from the chicken constructor; the other arguments
        /// pass straight to the base.
        /// </summary>
        public ChickMobView([Resource("Prefabs/Entity/Chick",
                  Name = "Chick", ScenePath = "Entities/Mobs")] TestableGameObject obj,
                IChickMob mob, ISetupProtocolSettings protocolSettings, IUnityEventService eventService)
            : base(obj, mob, protocolSettings, eventService)
        {
        }
    }
}
