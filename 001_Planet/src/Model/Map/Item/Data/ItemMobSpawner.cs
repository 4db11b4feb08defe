/*
 * Mob-spawner item that adds nothing to the base Item beyond its id.
 */
namespace Planet.Model.Map.Item.Data
{
  public class ItemMobSpawner : Item
  {
    public ItemMobSpawner(short id) : base(id)
    {
    }
  }
}
