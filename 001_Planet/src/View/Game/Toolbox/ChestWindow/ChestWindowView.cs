using System.Collections.Generic;
using Planet.Model.Entity.TileEntity;
using Planet.Model.Inventory;
using Planet.Tools.Extensions;
using Planet.Tools.NGUIExtensions;
using Planet.View.Factory;
using Planet.View.Game.HotbarView;
using Planet.View.Shared.ToolButton;
using Planet.View.UIRootInheritor;
using UnityEngine;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Game.Toolbox.ChestWindow
{
    /// <summary>
    /// Chest window: the palette shows the player's inventory, the grid on the right the chest's
    /// slots. Pressing a palette button puts that share of the stack into the chest; clicking a
    /// chest slot takes its whole stack back.
    /// </summary>
    internal class ChestWindowView : TileEntityWindowView, IChestWindowView
    {
        private const int ChestSlotsPerLine = 9;

        [Specify("BackgroundInner/RightSection")]
        private UISprite _rightSection;

        [Specify("BackgroundInner/RightSection/ChestSlots")]
        private UIGrid _chestSlots;

        /// <summary>
        /// One button per chest slot; the button index is the slot number.
        /// </summary>
        private readonly List<IToolButton> _chestButtons = new List<IToolButton>();

        private ITileEntity _chest;

        public ChestWindowView([Resource("Prefabs/View/Game/Toolbox/ChestWindow", ScenePath = "UI Root/Game/Toolbox")] TestableGameObject obj,
            IUIRootInheritor uiRoot, IHotbarView hotbarView, IToolButtonFactory toolButtonFactory)
            : base(obj, uiRoot, hotbarView, toolButtonFactory)
        {
            var slotsParent = new UnityTransform(_chestSlots.gameObject);
            for (var i = 0; i < ChestTileEntity.ChestSize; i++)
            {
                var button = toolButtonFactory.CreateToolButton<IToolButton>(slotsParent, i.ToString("0000"), i, false);
                button.Clicked += ChestButtonOnClicked;
                _chestButtons.Add(button);
            }
        }

        /// <summary>
        /// Shows the player's inventory slots in the palette.
        /// </summary>
        public void Refresh(List<InventorySlot> inventorySlots)
        {
            Palette.Refresh(inventorySlots);
        }

        /// <summary>
        /// Shows the chest's slots and follows their changes until the window closes.
        /// </summary>
        public override void SetTileEntity(ITileEntity tileEntity)
        {
            if (_chest != null)
            {
                _chest.NotifyUpdateTileEntity -= ChestOnNotifyUpdateTileEntity;
            }

            _chest = tileEntity;
            _chest.NotifyUpdateTileEntity += ChestOnNotifyUpdateTileEntity;
            for (var slot = 0; slot < _chestButtons.Count; slot++)
            {
                ChestOnNotifyUpdateTileEntity(slot);
            }
        }

        public override void Close()
        {
            base.Close();
            if (_chest != null)
            {
                _chest.NotifyUpdateTileEntity -= ChestOnNotifyUpdateTileEntity;
            }
        }

        public override IList<Uniject.Interface.IReleasable> Release()
        {
            var releasables = base.Release();
            foreach (var button in _chestButtons)
            {
                button.Clicked -= ChestButtonOnClicked;
                releasables.Add(button);
            }

            _chestButtons.Clear();
            return releasables;
        }

        /// <summary>
        /// The palette takes the room left of the chest grid, with square cells at least as big as
        /// its current ones.
        /// </summary>
        protected override void InitializeInterface()
        {
            AddToolButtonsToPalette(new InventorySlot[MaxInventorySize], true);

            var leftAreaSize = BackgroundInner.GetVector2Scale(false);
            leftAreaSize.y -= TopStrip.height;
            var leftAreaWidth = leftAreaSize.x - (_rightSection.width + 4 * Tools.Tools.SmallMargin);

            if (Palette.ItemsCount > 0)
            {
                var cellSize = Mathf.Sqrt(leftAreaWidth * leftAreaSize.y / Palette.ItemsCount);
                if (cellSize > Palette.CellSize)
                {
                    Palette.CellSize = cellSize;
                }
            }

            var itemsPerRow = Mathf.Max(1, Mathf.FloorToInt(leftAreaWidth / Palette.CellSize));
            Palette.Initialize(itemsPerRow);
            Palette.ResetPosition();

            _chestSlots.maxPerLine = ChestSlotsPerLine;
            _chestSlots.Reposition();
        }

        /// <summary>
        /// Progress is the share of the stack to put into the chest, rounded up and at least one.
        /// </summary>
        protected override void PaletteOnToolButtonPressed(IToolButton toolButton, float progress)
        {
            if (_chest == null || toolButton.ItemStack == null)
            {
                return;
            }

            var count = Mathf.CeilToInt(toolButton.ItemStack.StackSize * progress);
            if (count < 1)
            {
                count = 1;
            }

            OnTileEntitySlotClicked(_chest, toolButton.Index, count, false);
        }

        protected override void UpdateLocalization()
        {
            Label.text = LangResources.Get("Chest", "Blocks");
        }

        private void ChestButtonOnClicked(IToolButton toolButton)
        {
            if (_chest == null || toolButton.ItemStack == null)
            {
                return;
            }

            OnTileEntitySlotClicked(_chest, toolButton.Index, toolButton.ItemStack.StackSize, true);
            OnUpdated();
        }

        private void ChestOnNotifyUpdateTileEntity(int slot)
        {
            if (slot < 0 || slot >= _chestButtons.Count)
            {
                return;
            }

            var itemStack = _chest[slot];
            if (itemStack != null)
            {
                _chestButtons[slot].Reinitialize(itemStack, itemStack.StackSize);
            }
            else
            {
                _chestButtons[slot].Clear();
            }
        }
    }
}
