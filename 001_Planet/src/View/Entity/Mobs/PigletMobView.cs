/*
 * Swaps in the piglet prefab and name while reusing all pig view behaviour from PigMobView.
 */
using Planet.Model.Entity;
using Planet.Model.Options;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Entity.Mobs
{
    /// <summary>
    /// Piglet view; the pig view with the piglet prefab.
    /// </summary>
    public class PigletMobView : PigMobView, IPigletMobView
    {
        /// <summary>
        /// Only the Resource attribute differs from the pig constructor; the other arguments pass
        /// straight to the base.
        /// </summary>
        public PigletMobView([Resource("Prefabs/Entity/Piglet",
                  Name = "Piglet", ScenePath = "Entities/Mobs")] TestableGameObject obj,
                IPigletMob mob, ISetupProtocolSettings protocolSettings, IUnityEventService eventService)
            : base(obj, mob, protocolSettings, eventService)
        {
        }
    }
}
