/*
 * Inventory-window contract for survival mode. It adds slot selection, enabling of the armor and
 * status-effect buttons, and a ButtonClicked event typed by the window's button enum.
 */
namespace Planet.Controller.Game.Toolbox.SurvivalInventoryWindow.SurvivalInventoryWindow
{
    using System;
    using Enums.View;
    using InventoryWindow;

    public interface ISurvivalInventoryWindowController : IInventoryWindowController
    {
        event Action<SurvivalInventoryWindowButtonType> ButtonClicked;

        void EnableArmorButton(bool value);

        void SelectSlot(int slot);

        void EnablStatusEffectsButton(bool value);
    }
}
