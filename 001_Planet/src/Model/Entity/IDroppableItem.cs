/*
 * Map entity holding a settable ItemStack and a read-only Item.
 */
using Planet.Model.Map.Item;

namespace Planet.Model.Entity {
    public interface IDroppableItem : IMapEntity {
        ItemStack ItemStack { get; set; }
        Item Item { get; }
    }
}
