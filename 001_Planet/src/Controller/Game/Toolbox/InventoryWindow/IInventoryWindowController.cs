/*
 * Toolbox-window contract for the inventory, reporting tool-button clicks and long presses and
 * offering a position reset.
 */
namespace Planet.Controller.Game.Toolbox.InventoryWindow
{
    using System;
    using CraftWindow;
    using View.Shared.ToolButton;

    public interface IInventoryWindowController : IToolboxWindowController
    {
        event Action<IToolButton> ToolButtonClicked;

        event Action<IToolButton> ToolButtonLongPressed;

        void ResetPosition();
    }
}
