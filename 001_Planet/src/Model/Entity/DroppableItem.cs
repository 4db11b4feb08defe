/*
 * A small 0.3 box map entity that carries an ItemStack; Item reads through that stack.
 */
using Planet.Model.Map;
using Planet.Model.Map.Item;

namespace Planet.Model.Entity
{
	public class DroppableItem : MapEntity, IDroppableItem
	{
		public DroppableItem(IMap map)
			: base(map)
		{
		}

		public ItemStack ItemStack { get; set; }

		public Planet.Model.Map.Item.Item Item
		{
			get
			{
				// Throws NullReferenceException if ItemStack has not been assigned.
				return ItemStack.Item;
			}
		}

		public override float Height { get { return 0.3f; } }
		public override float Width { get { return 0.3f; } }
	}
}
