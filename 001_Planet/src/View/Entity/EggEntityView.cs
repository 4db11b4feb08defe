using Planet.Model.Atlas;
using Planet.Model.Entity;
using Planet.Model.Options;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Entity
{
    /// <summary>
    /// View for the egg map entity.
    /// </summary>
    public class EggEntityView : ThrowableEntityView, IEggEntityView
    {
        /// <summary>
        /// Used both as the prefab object name and the texture name.
        /// </summary>
        private const string Texture = "egg";

        public EggEntityView(
            [Resource("Prefabs/Entity/ThrowableEntity", Name = Texture, ScenePath = "Entities/ThrowableItems")] TestableGameObject obj,
            IEggEntity eggEntity,
            ISetupProtocolSettings protocolSettings,
            IUnityEventService eventService,
            IAtlasResources atlasResources)
            : base(obj, eggEntity, protocolSettings, eventService, atlasResources)
        {
        }

        protected override string TextureName { get { return Texture; } }
    }
}
