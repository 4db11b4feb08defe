/*
 * Toolbox contract for creative mode, adding only a way to deselect a hotbar button.
 */
namespace Planet.Controller.Game.Toolbox
{
    using View.Shared.ToolButton;

    public interface ICreativeToolboxController : IToolboxController
    {
        void DeselectHotbarButton(IToolButton button);
    }
}
