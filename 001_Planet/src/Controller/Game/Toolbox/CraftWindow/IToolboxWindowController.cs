/*
 * Base contract for toolbox windows: an interactable view controller with an Initialize step that
 * every derived window inherits.
 */
namespace Planet.Controller.Game.Toolbox.CraftWindow
{
    public interface IToolboxWindowController : IInteractableViewController
    {
        void Initialize();
    }
}
