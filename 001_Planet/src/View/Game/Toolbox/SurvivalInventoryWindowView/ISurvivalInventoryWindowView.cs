/*
 * Declares the survival inventory window on the inventory window base, adding a typed button click
 * event, the craft button transform, slot update and selection, and toggles for the armor and
 * status effect buttons.
 */
using System;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Game.Toolbox.InventoryWindowView;
using Planet.Model.Map.Item;
using Uniject;
using UnityEngine;

namespace Planet.View.Game.Toolbox.SurvivalInventoryWindowView
{
	public interface ISurvivalInventoryWindowView : IInventoryWindowView
	{
        event Action<SurvivalInventoryWindowButtonType> ButtonClicked;

        Transform CraftButton { get; }

        void EnableArmorButton(bool value);
        void UpdateInventorySlot(ItemStack itemStack, int slot);
        void SelectSlot(int slot);
        void EnableStatusEffectsButton(bool value);
    }
}
