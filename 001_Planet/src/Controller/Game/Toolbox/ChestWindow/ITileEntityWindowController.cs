/*
 * Toolbox-window contract that shows one tile entity and reports clicks on its slots.
 */
namespace Planet.Controller.Game.Toolbox.ChestWindow
{
    using System;
    using CraftWindow;
    using Model.Entity.TileEntity;
    using Model.Map.Item;

    public interface ITileEntityWindowController : IToolboxWindowController
    {
        /// <summary>
        /// Carries the tile entity, an item stack and an int, bool, int triple;
        /// ISurvivalToolboxController declares an event with the same signature.
        /// </summary>
        event Action<ITileEntity, ItemStack, int, bool, int> TileEntitySlotClicked;

        void Show(ITileEntity tileEntity);

        void UpdateView();
    }
}
