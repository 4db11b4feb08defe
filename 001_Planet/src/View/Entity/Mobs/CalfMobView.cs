/*
 * Shows a calf with all of the cow view's behavior; only the game object injected into its
 * constructor differs.
 */
using Planet.Model.Entity;
using Planet.Model.Options;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Entity.Mobs
{
    /// <summary>
    /// Calf view; the cow view with the calf prefab.
    /// </summary>
    public class CalfMobView : CowMobView, ICalfMobView
    {
        /// <summary>
        /// The Resource attribute selects the injected prefab, and the calf model is passed
        /// unchanged to the cow view's constructor.
        /// </summary>
        public CalfMobView([Resource("Prefabs/Entity/Calf",
                  Name = "Calf", ScenePath = "Entities/Mobs")] TestableGameObject obj,
                ICalfMob mob, ISetupProtocolSettings protocolSettings, IUnityEventService eventService)
            : base(obj, mob, protocolSettings, eventService)
        {
        }
    }
}
