/*
 * Survival inventory-window contract whose only addition is the craft button transform.
 */
namespace Planet.Controller.Game.Toolbox.InventoryWindow.TutorialInventoryWindow
{
    using SurvivalInventoryWindow.SurvivalInventoryWindow;
    using Uniject;

    public interface ITutorialInventoryWindowController : ISurvivalInventoryWindowController
    {
        ITransform CraftButton { get; }
    }
}
