/*
 * Shows a sheep whose wool child object is switched on or off from the sheep model's WoolEnabled
 * flag each time entity info arrives.
 */
using Planet.Model.Entity;
using Planet.Model.Options;
using protocol;
using UnityEngine;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Entity.Mobs
{
    /// <summary>
    /// Sheep view; the wool is shown while the sheep has it.
    /// </summary>
    public class SheepMobView : MobEntityView, ISheepMobView
    {
        /// <summary>
        /// Child of the prefab at Model/Wool, bound when the view is built.
        /// </summary>
        [Specify("Model/Wool")]
        private GameObject _wool;

        /// <summary>
        /// Kept as ISheepMob so WoolEnabled can be read without casting the base's entity.
        /// </summary>
        private readonly ISheepMob _sheep;

        public SheepMobView([Resource("Prefabs/Entity/Sheep",
                            Name = "Sheep", ScenePath = "Entities/Mobs")] TestableGameObject obj,
                ISheepMob mob, ISetupProtocolSettings protocolSettings, IUnityEventService eventService)
            : base(obj, mob, protocolSettings, eventService)
        {
            _sheep = mob;
        }

        public override void UpdateEntityInfo(long id, pMapEntity mapEntity)
        {
            base.UpdateEntityInfo(id, mapEntity);
            // Runs after the base update on every call, not only when the wool state changes.
            _wool.SetActive(_sheep.WoolEnabled);
        }
    }
}
