/*
 * Armor toolbox window that shows a player model wearing armor, a column of armor slot buttons and
 * an inventory palette beside them. The constructor creates one button per armor sprite and wires
 * the player icon's dependencies. Initialize stores the inventory size and skin, then waits for
 * the background's first change to lay out the palette and panels and raise InterfaceInitialized.
 * Refresh and SetArmor keep the model and the slot icons in step with armor items, and item id 86
 * is treated as a pumpkin worn in the helmet slot. Clicks on filled armor slots are raised again
 * as IconClicked.
 */
using System;
using System.Collections.Generic;
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Inventory;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Map.Item;
using Planet.Model.Map.Item.Data;
using Planet.Tools;
using Planet.Tools.Extensions;
using Planet.Tools.NGUIExtensions;
using Planet.View.Entity;
using Planet.View.Factory;
using Planet.View.Game.HotbarView;
using Planet.View.Game.Toolbox.ArmorWindow.Components;
using Planet.View.Shared.ToolButton;
using Planet.View.UIRootInheritor;
using Player.View.Game.Toolbox.ArmorWindow.Components;
using Uniject;
using Uniject.Impl;
using UnityEngine;
using Uniject.Interface;

namespace Planet.View.Game.Toolbox.ArmorWindow
{
    internal class ArmorWindowView : PaletteToolboxWindowView, IArmorWindowView
    {
        /// <summary>
        ///     Icons widget view field.
        /// </summary>
        [Specify("BackgroundInner/Icons", CreateIfMissing = true)]
        private ArmorIcons _armorIcons;

        /// <summary>
        ///     Player icon field.
        /// </summary>
        [Specify("BackgroundInner/PlayerIcon", CreateIfMissing = true)]
        private ArmorPlayerIcon _playerIcon;

        [Specify("BackgroundInner/PlayerIcon/Model")]
        private GameObject _playerModel;
        /// <summary>
        /// Armor slot index plus 36 gives the inventory slot number. For example, armor index 2 is
        /// slot 38, and SetArmor subtracts 36 to go back.
        /// </summary>
        private const int FirstArmorSlotIndex = 36;

        private int _maxInventorySize;

        public ArmorWindowView(
            [Resource(
                "Prefabs/View/Game/Toolbox/ArmorWindow",
                ScenePath = "UI Root/Game/Toolbox")] TestableGameObject obj, IUIRootInheritor uiRoot,
            IHotbarView hotbarView, IToolButtonFactory toolButtonFactory, IAtlasResources atlasResources,
            IWeaponModelFactory weaponModelFactory, IItemBuilder itemBuilder, IItemSet itemSet
        ) : base(obj, uiRoot, hotbarView, toolButtonFactory)
        {
            // The palette accepts every item.
            Condition = item => true;

            //Instantiate buttons for armor slots
            var armorButtons = new IIconToolButton[_armorIcons.ToolButtonIconSprites.Length];
            for (var i = 0; i < _armorIcons.ToolButtonIconSprites.Length; i++)
            {
                var sprite = _armorIcons.ToolButtonIconSprites[i];
                // Buttons are named "0", "1" and so on, and take slot numbers 36, 37 and upward in
                // sprite order.
                armorButtons[i] = toolButtonFactory.CreateToolButton<IIconToolButton>(null, i.ToString(), i + FirstArmorSlotIndex);
                armorButtons[i].SetIconSprite(sprite);
            }

            _armorIcons.Initialize(armorButtons);
            _armorIcons.IconClicked += ArmorIconsOnIconClicked;

            _playerIcon.SetAtlasResources(atlasResources);
            _playerIcon.SetWeaponModelFactory(weaponModelFactory);
            // The pumpkin item is fetched by id 86, the same id that Refresh and SetArmor test
            // for.
            _playerIcon.SetPumpkinItem(itemSet[86]);
            _playerIcon.SetItemBuilder(itemBuilder);
        }

        /// <summary>
        ///     Icon click event.
        /// </summary>
        public event Action<IToolButton> IconClicked;

        /// <summary>
        ///     Notify all ToolboxControllers interface initialized
        /// </summary>
        public event Action InterfaceInitialized;

        /// <summary>
        ///     Clear armor slot and hide PlayerIcon widget view from it.
        /// </summary>
        /// <param name="armorType">Armor type </param>
        public void ClearArmorIcon(ArmorType armorType)
        {
            _playerIcon.RemoveArmor(armorType);
            _armorIcons.ClearIcon(armorType);
        }

        /// <summary>
        ///     ArmorWindow initialization.
        /// </summary>
        /// <param name="maxInventorySize">Quantity of elements.</param>
        /// <param name="couple">Couple based on skin texture and remaining space.</param>
        public void Initialize(int maxInventorySize, Couple<Texture2D, Vector2> couple)
        {
            _maxInventorySize = maxInventorySize;
            UpdatePlayerSkin(couple);

            // Layout depends on widget sizes, so it is deferred to the background's first change.
            // BackgroundOnChange then clears the handler, so the layout runs only once.
            Background.onChange += BackgroundOnChange;
        }

        /// <summary>
        ///     Inventory and armor window redraw.
        /// </summary>
        /// <param name="currentItem">Current hand item.</param>
        /// <param name="armorContents">Armor items array.</param>
        /// <param name="inventoryArmorContents">Inventory based item array.</param>
        public void Refresh(ItemStack currentItem, ItemStack[] armorContents, InventorySlot[] inventoryArmorContents)
        {
            // armorContents is indexed by ArmorType value, and a null entry at index i clears the
            // model piece and the icon of that type.
            for (var i = 0; i < armorContents.Length; i++)
            {
                var armorItem = armorContents[i];
                if (armorItem == null)
                {
                    var armorType = (ArmorType) (byte) i;
                    ClearArmorIcon(armorType);
                    continue;
                }

                // The pumpkin is handled here, before the ItemArmor cast below, and always fills
                // the helmet icon.
                if (armorItem.Item.Id == 86)
                {
                    _playerIcon.WearPumpkin();
                    _armorIcons.SetArmor(armorItem, ArmorType.Helmet);
                    continue;
                }
                
                // For real armor, the slot type comes from the item itself, not from the array
                // index.
                var type = ((ItemArmor) armorItem.Item).Type;
                _playerIcon.WearArmor(type, ((ItemArmor) armorItem.Item).Material.Type);
                _armorIcons.SetArmor(armorItem, type);
            }

            Palette.Refresh(inventoryArmorContents);
        }

        public void SetArmor(ItemStack itemStack, int slot)
        {
            var armorType = (ArmorType) (byte)(slot - FirstArmorSlotIndex);
            if (itemStack.Item.Id == 86)
            {
                _playerIcon.WearPumpkin();
                _armorIcons.SetArmor(itemStack, ArmorType.Helmet);
                return;
            }
            var type = ((ItemArmor)itemStack.Item).Type;
            // Putting on a real helmet takes any pumpkin off the model first, so the two never
            // show together.
            if (type == ArmorType.Helmet)
            {
                _playerIcon.RemovePumpkin();
            }
            _playerIcon.WearArmor(type, ((ItemArmor) itemStack.Item).Material.Type);
            _armorIcons.SetArmor(itemStack, type);
        }

        /// <summary>
        ///     Sets the item shown by the player icon.
        /// </summary>
        /// <param name="currentItem">Current hand item.</param>
        public void SetItemGameObject(ItemStack currentItem)
        {
           _playerIcon.SetItemGameObject(currentItem);
        }

        /// <summary>
        /// Passes the state straight to the player icon.
        /// </summary>
        public void EnablePlayerRenderer(bool state)
        {
            _playerIcon.EnablePlayerRenderer(state);
        }

        public void ShowPlayerModel()
        {
            _playerModel.SetActive(true);
        }

        public void HidePlayerModel()
        {
            _playerModel.SetActive(false);
        }

        public void UpdatePlayerSkin(Couple<Texture2D, Vector2> couple)
        {
            _playerIcon.SetSkin(couple.First, couple.Second);
        }

        public override IList<IReleasable> Release()
        {
            InterfaceInitialized = null;
            // Subscribers are dropped before the base release runs.
            IconClicked = null;

            return base.Release();
        }

        public override void Close()
        {
            base.Close();

            // The player icon is disabled only after the base close has run.
            _playerIcon.Enabled = false;
        }

        public override void Show()
        {
            base.Show();

            _playerIcon.Enabled = true;
            // Reopening re-enables the player icon and turns its animation on.
            _playerIcon.SetAnimationState(true);
        }

        /// <summary>
        ///     Icon click event handler.
        /// </summary>
        /// <param name="toolButton">ToolButton object.</param>
        private void ArmorIconsOnIconClicked(IToolButton toolButton)
        {
            // Empty armor slots raise no click event.
            if (toolButton.ItemStack == null)
                return;

            OnIconClicked(toolButton);
        }

        protected override void UpdateLocalization()
        {
            Label.text = LangResources.Survival.Armor;
        }

        /// <summary>
        ///     Widget background change event handler.
        /// </summary>
        private void BackgroundOnChange()
        {
            Background.onChange = null;

            InitializeInterface();
        }

        /// <summary>
        ///     Drawing ArmorWindow, Palette, PlayerIcon, Icons.
        /// </summary>
        private void InitializeInterface()
        {
            // The palette starts with one empty slot per inventory position, maxInventorySize in
            // all.
            AddToolButtonsToPalette(new InventorySlot[_maxInventorySize], false);

            // Worked example, assuming a margin of 10: with an 800x500 background after removing
            // the strip, icons 200 and 100 wide and 40 items, leftSize is 330 and the palette is
            // 460x500. The slot size is then sqrt(460*500/40), about 75.8.
            var backgroundScale = BackgroundInner.GetVector2Scale();
            // top strip y size
            var topStripScale = TopStrip.GetVector2WithAnchorsScale().y;
            // reduce background height by subtracting top strip height 
            backgroundScale.y -= topStripScale;
            // left window size
            var leftSize = _playerIcon.Size.x + _armorIcons.Size.x + 3 * Tools.Tools.SmallMargin;

            var paletteSize = backgroundScale.x - (leftSize + Tools.Tools.SmallMargin);
            var paletteScale = new Vector2(paletteSize, backgroundScale.y);
            // This is the side of ItemsCount square cells that exactly fill the palette area. It
            // can only raise CellSize, never lower it.
            var newSlotSize = Mathf.Sqrt(paletteScale.x * paletteScale.y / Palette.ItemsCount);
            // increase slot size if it is less then recommended cell slot size 
            if (newSlotSize > Palette.CellSize)
                Palette.CellSize = newSlotSize;

            // columns count
            var columnCount = Mathf.FloorToInt(paletteScale.x / Palette.CellSize);

            // The player icon sits a margin in from the background's left edge, and the armor
            // icons sit a margin to its right. Both are moved down by half the strip height so
            // they center in the area below the strip.
            _playerIcon.SetLocalPosition(-backgroundScale.x * 0.5f + Tools.Tools.SmallMargin + _playerIcon.Size.x * 0.5f, -topStripScale * 0.5f);
            _armorIcons.Height = (int) (backgroundScale.y - 2 * Tools.Tools.SmallMargin);
            _armorIcons.SetLocalPosition(_playerIcon.GetLocalPosition().x + Tools.Tools.SmallMargin + _playerIcon.Size.x * 0.5f + _armorIcons.Size.x * 0.5f, -topStripScale * 0.5f);
            
            // If no column fits, the player icon and leftSize are scaled by paletteWidth /
            // leftSize, and the palette width and column count are recomputed from the smaller
            // left side.
            if (columnCount < 1)
            {
                var paletteWidth = backgroundScale.x - Palette.CellSize - 3 * Tools.Tools.SmallMargin - Palette.ScrollBarsXScale;
                var resizeScale = paletteWidth / leftSize;
                
                _playerIcon.SetLocalScale(_playerIcon.GetLocalScale() * resizeScale);
                leftSize = leftSize * resizeScale;
                paletteSize = backgroundScale.x - (leftSize + Tools.Tools.SmallMargin);
                paletteScale = new Vector2(paletteSize, backgroundScale.y);
                columnCount = Mathf.FloorToInt(paletteScale.x / Palette.CellSize);
            }

            Palette.Initialize(columnCount);
            
            // Raised last, so listeners see the finished layout.
            OnInterfaceInitialized();
        }

        /// <summary>
        ///     Notify controllers, interface created
        /// </summary>
        private void OnInterfaceInitialized()
        {
            // Copying the handler first means the null check and the call see the same delegate,
            // even if a subscriber is removed in between.
            var handler = InterfaceInitialized;
            if (handler != null) handler();
        }

        /// <summary>
        ///     Icon click event notification.
        /// </summary>
        /// <param name="toolButton">ToolButton object.</param>
        protected virtual void OnIconClicked(IToolButton toolButton)
        {
            var handler = IconClicked;
            if (handler != null) handler(toolButton);
        }
    }
}
