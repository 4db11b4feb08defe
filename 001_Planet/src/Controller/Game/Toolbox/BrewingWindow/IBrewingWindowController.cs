namespace Planet.Controller.Game.Toolbox.BrewingWindow
{
    using ChestWindow;

    /// <summary>
    /// Brewing stand window: puts ingredients, fuel and bottles from the player's inventory into an
    /// opened brewing stand and takes the potions out.
    /// </summary>
    public interface IBrewingWindowController : ITileEntityWindowController
    {
    }
}
