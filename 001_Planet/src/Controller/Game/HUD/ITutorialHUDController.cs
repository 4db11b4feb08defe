/*
 * Extends the survival HUD with tutorial controls. These cover blinking for the inventory, craft
 * button, workbench slots, joystick, jump and sneak buttons, and blocking or unblocking the HUD
 * and the inventory and craft windows. They also cover goal text and completion, and a skip button
 * whose click is exposed as SkipTutorialClicked.
 */
using System;
using Uniject.Interface;

namespace Planet.Controller.Game.HUD
{
  public interface ITutorialHUDController : ISurvivalHUDController
  {
    event System.Action SkipTutorialClicked;

    bool IsToolboxShowing { get; }

    void BlinkCraftButton();

    void BlinkInventory();

    /// <summary>
    /// Takes a workbench slot index and a selected flag.
    /// </summary>
    void BlinkWorkbenchSlot(int index, bool selected);

    void BlockCraftWindowShow(bool value);

    void BlockHUD();

    void BlockInventoryShow(bool value);

    void DisposeAllOutline();

    void HideHudBlinking();

    void Reset();

    void SetCurrentRecipeId(int itemid);

    void ShowGoalComplete();

    void ShowGoalDescription(string description);

    void ShowHudBlinking();

    void StopBlinking();

    void StopBlinkingInventory();

    void UnblockHUD();

    void ProcessF3ButtonPressed();

    void BlinkJoystick();

    void BlinkJumpButtons();

    void BlinkSneakButton();
    
    void InitializeSkipButton();
  }
}
