/*
 * Shows an item lying on the map. Initialize stores the stack in the model, places the view
 * through the map-entity base, builds the item's mesh into the "Model" child's filter and gives it
 * the atlas material. EnableAnimation only sets a flag. Each frame update reads that flag to spin
 * the mesh, then lets the base class play any server move.
 */
using Planet.Model.Atlas;
using Planet.Model.Entity;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Map.Item;
using Planet.Model.Options;
using protocol;
using UnityEngine;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Entity
{
    /// <summary>
    /// An item lying on the map: the item's own mesh, turning slowly while the player is near.
    /// </summary>
    public class DroppableItemView : MapEntityView, IDroppableItemView
    {
        /// <summary>
        /// Degrees the item turns per second while animated.
        /// </summary>
        private const float TurnSpeed = 90f;

        [Specify("Model")]
        private MeshFilter _filter;

        [Specify("Model")]
        private MeshRenderer _renderer;

        private readonly IDroppableItem _droppableItem;
        private bool _animationEnabled;

        public DroppableItemView(
            [Resource("Prefabs/Entity/DroppableItem", Name = "DroppableItem", ScenePath = "Entities/DroppableItems")] TestableGameObject obj,
            IDroppableItem droppableItem,
            ISetupProtocolSettings protocolSettings,
            IUnityEventService eventService)
            : base(obj, droppableItem, protocolSettings, eventService)
        {
            _droppableItem = droppableItem;
        }

        public IDroppableItem DroppableItem
        {
            get { return _droppableItem; }
        }

        public void EnableAnimation(bool enable)
        {
            _animationEnabled = enable;
        }

        /// <summary>
        /// Keeps the stack and builds its mesh as the hand shows the item.
        /// </summary>
        public void Initialize(long id, ItemStack itemStack, pMapPosition mapPosition, IAtlasResources atlasResources, IItemBuilder itemBuilder)
        {
            _droppableItem.ItemStack = itemStack;
            // The protocol entity is passed as null; the shown MapEntityView.Initialize does not
            // read that argument.
            base.Initialize(id, mapPosition, null);
            // A new mesh is built on every Initialize and assigned as the shared mesh, so each
            // view holds its own geometry.
            var mesh = new Mesh();
            itemStack.Item.BuildTool(itemBuilder, itemStack.ItemDamage).ToMesh(mesh, _renderer);
            _filter.sharedMesh = mesh;
            _renderer.sharedMaterial = atlasResources.TransparentAtlas.Material;
        }

        public override void SetColor(byte lightLevel, Color color)
        {
            base.SetColor(lightLevel, color);
            // Reading renderer.material gives this renderer its own material copy, so the tint
            // does not spread to other users of the atlas material.
            _renderer.material.color = color;
        }

        public override void UnityEventServiceOnUpdate()
        {
            // Only the Model child turns, so the object's move and rotation from the server stay
            // untouched; at 90 degrees per second a 0.02 s frame turns 1.8 degrees.
            if (_animationEnabled && !IsDestroyed)
                _filter.transform.Rotate(0f, TurnSpeed * Time.deltaTime, 0f);
            base.UnityEventServiceOnUpdate();
        }
    }
}
