namespace Planet.Controller.Game.Toolbox.InventoryWindow.CreativeInventoryWindow
{
    /// <summary>
    /// Creative inventory window: the palette of every item, from which the player picks items
    /// for the hotbar.
    /// </summary>
    public interface ICreativeInventoryWindowController : IInventoryWindowController
    {
    }
}
