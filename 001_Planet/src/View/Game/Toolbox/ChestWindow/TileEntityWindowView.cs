using System;
using Planet.Model.Entity.TileEntity;
using Planet.View.Factory;
using Planet.View.Game.HotbarView;
using Planet.View.Shared.ToolButton;
using Planet.View.UIRootInheritor;
using Uniject;

namespace Planet.View.Game.Toolbox.ChestWindow
{
    /// <summary>
    /// Base of the windows bound to a tile entity (chest, furnace, brewing stand): the palette
    /// shows the player's inventory, and the subclass shows the tile entity's slots. Moves between
    /// the two are reported through TileEntitySlotClicked; the controller sends them to the server.
    /// </summary>
    internal abstract class TileEntityWindowView : PaletteToolboxWindowView, ITileEntityWindowView
    {
        private bool _interfaceInitialized;

        protected TileEntityWindowView(TestableGameObject obj, IUIRootInheritor uiRoot, IHotbarView hotbarView,
            IToolButtonFactory toolButtonFactory)
            : base(obj, uiRoot, hotbarView, toolButtonFactory)
        {
            Palette.ToolButtonPressed += PaletteOnToolButtonPressed;
        }

        /// <summary>
        /// The tile entity, the slot index, the count, whether the stack goes to the player's
        /// inventory, and the tile entity slot it goes to (-1 when the server chooses).
        /// </summary>
        public event Action<ITileEntity, int, int, bool, int> TileEntitySlotClicked;

        /// <summary>
        /// Asks the controller to refresh the palette from the player's inventory.
        /// </summary>
        public event Action Updated;

        /// <summary>
        /// The number of main slots of the player's inventory, i.e. of palette buttons.
        /// </summary>
        protected int MaxInventorySize { get; private set; }

        /// <summary>
        /// Takes the inventory size and lays the window out; later calls only update the size.
        /// </summary>
        public void Initialize(int maxInventorySize)
        {
            MaxInventorySize = maxInventorySize;
            if (_interfaceInitialized)
            {
                return;
            }

            _interfaceInitialized = true;
            InitializeInterface();
        }

        public abstract void SetTileEntity(ITileEntity tileEntity);

        /// <summary>
        /// Creates the palette buttons and places the tile entity's slots.
        /// </summary>
        protected abstract void InitializeInterface();

        /// <summary>
        /// A press on a palette button: progress is the share of the stack to move into the tile
        /// entity.
        /// </summary>
        protected abstract void PaletteOnToolButtonPressed(IToolButton toolButton, float progress);

        protected void OnTileEntitySlotClicked(ITileEntity tileEntity, int index, int count, bool toPlayerInventory,
            int targetSlot = -1)
        {
            Action<ITileEntity, int, int, bool, int> handler = TileEntitySlotClicked;
            if (handler != null) handler(tileEntity, index, count, toPlayerInventory, targetSlot);
        }

        protected void OnUpdated()
        {
            Action handler = Updated;
            if (handler != null) handler();
        }

        public override System.Collections.Generic.IList<Uniject.Interface.IReleasable> Release()
        {
            Palette.ToolButtonPressed -= PaletteOnToolButtonPressed;
            TileEntitySlotClicked = null;
            Updated = null;
            return base.Release();
        }
    }
}
