/*
 * Swaps in the lamb prefab and name while reusing all sheep view behaviour, wool handling
 * included, from SheepMobView.
 */
using Planet.Model.Entity;
using Planet.Model.Options;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Entity.Mobs
{
    /// <summary>
    /// Lamb view; the sheep view with the lamb prefab.
    /// </summary>
    public class LambMobView : SheepMobView, ILambMobView
    {
        /// <summary>
        /// Only the Resource attribute differs from the sheep constructor; the other arguments pass
        /// straight to the base.
        /// </summary>
        public LambMobView([Resource("Prefabs/Entity/Lamb",
                           Name = "Lamb", ScenePath = "Entities/Mobs")] TestableGameObject obj,
                ILambMob mob, ISetupProtocolSettings protocolSettings, IUnityEventService eventService)
            : base(obj, mob, protocolSettings, eventService)
        {
        }
    }
}
