namespace Planet.Controller.Game.Toolbox.ChestWindow
{
    /// <summary>
    /// Chest window: moves stacks between an opened chest and the player's inventory.
    /// </summary>
    public interface IChestWindowController : ITileEntityWindowController
    {
    }
}
