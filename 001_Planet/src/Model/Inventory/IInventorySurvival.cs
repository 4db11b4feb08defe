namespace Planet.Model.Inventory
{
	/// <summary>
	/// The survival player's inventory: a fixed set of main slots the player fills and empties.
	/// </summary>
	public interface IInventorySurvival : IInventoryPlayer
	{
	}
}
