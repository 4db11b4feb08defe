/*
 * Defines the snowball variant of the throwable view. It loads the shared throwable prefab under
 * the scene's throwable items path, and both the resource name and the texture name come from one
 * constant.
 */
using Planet.Model.Atlas;
using Planet.Model.Entity;
using Planet.Model.Options;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Entity
{
    /// <summary>
    /// View for snowball map entity.
    /// </summary>
    public class SnowballEntityView : ThrowableEntityView, ISnowballEntityView
    {
        /// <summary>
        /// Used both as the prefab Name in the constructor attribute and as the TextureName
        /// override, so the two always match.
        /// </summary>
        private const string Texture = "snowball";

        /// <summary>
        /// Initialize new instance of <see cref="SnowballEntityView"/>.
        /// </summary>
        public SnowballEntityView(
            [Resource("Prefabs/Entity/ThrowableEntity", Name = Texture, ScenePath = "Entities/ThrowableItems")] TestableGameObject obj,
            ISnowballEntity snowballEntity,
            ISetupProtocolSettings protocolSettings,
            IUnityEventService eventService,
            IAtlasResources atlasResources)
            : base(obj, snowballEntity, protocolSettings, eventService, atlasResources)
        {

        }

        protected override string TextureName { get { return Texture; } }
    }
}
