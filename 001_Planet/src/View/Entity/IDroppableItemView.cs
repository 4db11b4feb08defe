/*
 * Map entity view of a dropped item stack that is also releasable and testable. Initialize
 * receives the id, stack, map position, atlas resources and item builder together. EnableAnimation
 * switches its animation on or off.
 */
using Planet.Model.Atlas;
using Planet.Model.Entity;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Map.Item;
using protocol;
using Uniject;
using Uniject.Interface;

namespace Planet.View.Entity
{
    public interface IDroppableItemView : IMapEntityView, IReleasable, ITestableComponent
    {
        void                    EnableAnimation (bool enable);
        void                    Initialize(long id, ItemStack itemStack, pMapPosition mapPosition, IAtlasResources atlasResources, IItemBuilder itemBuilder);
        IDroppableItem          DroppableItem { get; }
    }
}
