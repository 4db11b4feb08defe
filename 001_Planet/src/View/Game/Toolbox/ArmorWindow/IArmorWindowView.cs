/*
 * Declares the armor window view contract on the palette toolbox base: icon click and
 * initialization events, setting and clearing armor slots, refreshing from current and armor
 * contents, and controls for the player skin and model display.
 */
using Planet.Model.Inventory;
using Planet.Enums;
using Planet.View.Shared.ToolButton;
using System;
using UnityEngine;
using Planet.View.Game.HUD;
using Planet.Tools;
using Planet.Model.Map.Item;

namespace Planet.View.Game.Toolbox.ArmorWindow
{
	public interface IArmorWindowView : IPaletteToolboxWindowViewBase
    {
        event Action<IToolButton> IconClicked;
        event Action InterfaceInitialized;

        void ClearArmorIcon(ArmorType armorType);
        /// <summary>
        /// Takes the same Couple of Texture2D and Vector2 that UpdatePlayerSkin takes.
        /// </summary>
        void Initialize(int maxInventorySize, Couple<Texture2D, Vector2> couple);
        void Refresh(ItemStack currentItem, ItemStack[] armorContents, InventorySlot[] inventoryArmorContents);
        void SetArmor(ItemStack itemStack, int slot);
        void SetItemGameObject(ItemStack currentItem);
        void UpdatePlayerSkin(Couple<Texture2D, Vector2> couple);
        void EnablePlayerRenderer(bool state);
        void ShowPlayerModel();
        void HidePlayerModel();
    }
}
