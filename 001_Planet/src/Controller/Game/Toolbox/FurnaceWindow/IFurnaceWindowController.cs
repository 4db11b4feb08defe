namespace Planet.Controller.Game.Toolbox.FurnaceWindow
{
    using ChestWindow;

    /// <summary>
    /// Furnace window: puts sources and fuel from the player's inventory into an opened furnace and
    /// takes the result out.
    /// </summary>
    public interface IFurnaceWindowController : ITileEntityWindowController
    {
    }
}
