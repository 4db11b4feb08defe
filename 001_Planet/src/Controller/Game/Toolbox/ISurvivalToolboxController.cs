/*
 * Survival-mode toolbox contract built on the base toolbox. It opens tile-entity and workbench
 * windows and refreshes the craft, armor and status-effect views. Events report armor changes,
 * inventory long presses, tile-entity slot clicks and toolbox window closing.
 */
namespace Planet.Controller.Game.Toolbox
{
    using System;
    using System.Collections.Generic;
    using Model.Entity.TileEntity;
    using Model.Map.Item;
    using Model.StatusEffects;
    using View.Shared.ToolButton;

    public interface ISurvivalToolboxController : IToolboxController
    {
        event Action<IToolButton> ArmorChanged;

        event Action<IToolButton> InventoryToolButtonLongPressed;
        
        /// <summary>
        /// Same signature as ITileEntityWindowController.TileEntitySlotClicked, so a handler of one
        /// type fits the other.
        /// </summary>
        event Action<ITileEntity, ItemStack, int, bool, int> TileEntitySlotClicked;

        event Action ToolboxWindowClosed;

        int HotbarWidth { get; }

        void ShowTileEntityWindow(ITileEntity tileEntity);

        /// <summary>
        /// enableCraftButton defaults to false, matching ICraftWindowController.UpdateView.
        /// </summary>
        void UpdateCraftWindow(bool enableCraftButton = false);

        void UpdateWeaponInArmorWindow();

        void EnablePlayerRendererInArmorWindow(bool state);

        void UpdateTileEntityView(ITileEntity tileEntity);

        void CloseInventory();

        void ShowWorkbenchWindow();

        void UpdateStatusEffects(List<StatusEffect> list);
    }
}
