/*
 * Extends the HUD contract with survival stats, inventory, crafting, store and tile entity
 * windows. Health, hunger, oxygen, armor and absorption are pushed in as integers, and health and
 * hunger also take an optional poisoned flag that defaults to false. Status effects arrive as a
 * model list. Events report armor changes from a tool button, dropped item stacks with an int,
 * whether teleport scrolls suffice, tile entity slot clicks and toolbox closing.
 */
using System;
using System.Collections.Generic;
using Planet.Enums.View;
using Planet.Model.Entity.TileEntity;
using Planet.Model.Inventory;
using Planet.Model.Map.Item;
using Planet.Model.StatusEffects;
using Planet.View.Shared.ToolButton;
using Uniject.Interface;
using UnityEngine;

namespace Planet.Controller.Game.HUD
{
  public interface ISurvivalHUDController : IHUDController
  {
    event System.Action<IToolButton> ArmorChanged;

    event System.Action<ItemStack, int> DropItem;

    event Action<bool> TeleportScrollEnoughForTeleportation;

    /// <summary>
    /// The type arguments are the tile entity, the item stack, an int, a bool and another int, in
    /// that order.
    /// </summary>
    event Action<ITileEntity, ItemStack, int, bool, int> TileEntitySlotClicked;

    event System.Action ToolboxWindowClosed;

    void EnablePlayerRendererInArmorWindow(bool activate);

    void PlayHungerStatsAnimation();

    void SetAbsorption(int absorption);

    void SetArmor(int armor);

    /// <summary>
    /// The second argument is a long, not a bool or an int.
    /// </summary>
    void SetBattleMode(bool inBattle, long tillClick);

    void SetHealth(int health, bool isPoisoned = false);

    void SetHunger(int hunger, bool isPoisoned = false);

    void SetOxygen(int oxygen);

    void UpdateStatusEffect(List<StatusEffect> list);

    void ShowOxygenStats(bool isShow);

    void UpdateWeaponInArmorWindow();

    void ShowWorkbenchWindow();

    void UpdateCraftWindow(bool enableCraftButton = false);

    void PlayLivesStatsAnimation();

    void CloseInventory();

    void ShowTileEntityWindow(ITileEntity tileEntity);

    void UpdateTileEntityView(ITileEntity tileEntity);

    void ShowTeleportScrollBuyWindow();

    void UpdateStoreWindow(int teleportScrollCount);

    void ClearSystemMessages();

    void EnableCross(bool value);
  }
}
