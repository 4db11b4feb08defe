namespace Planet.Model.Inventory
{
	/// <summary>
	/// The creative player's inventory: the palette of every item, which the player does not
	/// change.
	/// </summary>
	public interface IInventoryCreative : IInventoryPlayer
	{
	}
}
