/*
 * Extends the survival toolbox for the tutorial. It keeps tutorial-typed references to the
 * inventory and craft window controllers so it can expose their buttons, the hotbar's inventory
 * button and workbench slot transforms, and can set recipes and stop blinking. Recipe list clicks
 * from the craft window are re-raised as RecipeListItemClicked. After the base opens a sub-window
 * from an inventory button, ToolboxShowing reports which one.
 */
namespace Planet.Controller.Game.Toolbox
{
  using Planet.Controller.Game.Toolbox.ArmorWindow;
  using Planet.Controller.Game.Toolbox.BrewingWindow;
  using Planet.Controller.Game.Toolbox.ChestWindow;
  using Planet.Controller.Game.Toolbox.CraftWindow;
  using Planet.Controller.Game.Toolbox.FurnaceWindow;
  using Planet.Controller.Game.Toolbox.Hotbar;
  using Planet.Controller.Game.Toolbox.InventoryWindow;
  using Planet.Controller.Game.Toolbox.InventoryWindow.TutorialInventoryWindow;
  using Planet.Controller.Game.Toolbox.StatusEffectWindow;
  using Planet.Enums;
  using Planet.Enums.View;
  using Planet.View.Game.Toolbox;
  using System;
  using System.Collections.Generic;
  using Uniject;
  using Uniject.Interface;

  public class TutorialToolboxController : SurvivalToolboxController, ITutorialToolboxController
  {
    /// <summary>
    /// These are separate from the base class's private fields of the same name, which hold the
    /// same objects typed for the survival controller.
    /// </summary>
    private readonly ITutorialInventoryWindowController _inventoryWindowController;
    private readonly ITutorialCraftWindowController _craftWindowController;

    public TutorialToolboxController(IToolboxView view, 
      IHotbarController hotbarController, 
      IInventoryWindowController inventoryWindowController,
      ITutorialCraftWindowController craftWindowController,
      IArmorWindowController armorWindowController, 
      IFurnaceWindowController furnaceWindowController, 
      IChestWindowController chestWindowController, 
      IBrewingWindowController brewingWindowController,
      IDelayedStartLauncher delayedStartLauncher,
      IStatusEffectsWindowController statusEffectsWindowController)
      : base(view, hotbarController, inventoryWindowController, craftWindowController, armorWindowController, furnaceWindowController, chestWindowController, brewingWindowController, delayedStartLauncher, statusEffectsWindowController)
    {
      // The inventory window must also implement the tutorial interface. Otherwise this cast
      // throws InvalidCastException, after the base constructor has already subscribed to it.
      _inventoryWindowController = (ITutorialInventoryWindowController)inventoryWindowController;
      _craftWindowController = craftWindowController;
      _craftWindowController.RecipeListItemClicked += CraftWindowControllerOnRecipeListItemClicked;
    }

    private void CraftWindowControllerOnRecipeListItemClicked(bool checkCorrectRecipe)
    {
      if (RecipeListItemClicked != null)
        RecipeListItemClicked(checkCorrectRecipe);
    }

    public void StopBlinkCraftGroup()
    {
      _craftWindowController.StopBlinkCraftGroup();
    }

    protected override void InventoryWindowControllerOnButtonClicked(SurvivalInventoryWindowButtonType buttonType)
    {
      // The base runs first, so ToolboxShowing is raised after the chosen sub-window is shown. For
      // an unknown button type the base throws, and the event is not raised.
      base.InventoryWindowControllerOnButtonClicked(buttonType);
      if (ToolboxShowing != null)
        ToolboxShowing(buttonType);
    }

    /// <summary>
    /// This button is inside the craft window, unlike CraftButton, which comes from the inventory
    /// window.
    /// </summary>
    public Uniject.ITransform CraftButtonInCraftWindow
    {
      get { return _craftWindowController.CraftButton; }
    }

    public ITransform GetWorkbenchSlotTransform(int slot)
    {
      return HotbarController.GetWorkbenchSlotTransform(slot);
    }

    public void EnableStatusEffectsButton(bool value)
    {
      _inventoryWindowController.EnablStatusEffectsButton(value);
    }

    public event System.Action<SurvivalInventoryWindowButtonType> ToolboxShowing;
    public event System.Action<bool> RecipeListItemClicked;

    public void SetCurrentRecipeId(int itemid)
    {
      _craftWindowController.SetCurrentRecipe(itemid);
    }


    public ITransform InventoryButton
    {
      get { return HotbarController.InventoryButton; }
    }

    public ITransform CraftButton
    {
      get { return _inventoryWindowController.CraftButton; }
    }

    public void EnableArmorButton(bool value)
    {
      _inventoryWindowController.EnableArmorButton(value);
    }



    /// <summary>
    /// Calls the same craft window method as StopBlinkCraftGroup.
    /// </summary>
    public void StopBlinking()
    {
      _craftWindowController.StopBlinkCraftGroup();
    }

    #region IReleasable

    public override System.Collections.Generic.IList<IReleasable> Release()
    {
      // Clears the tutorial events before the base release, which then unhooks the survival
      // handlers and clears the base events.
      ToolboxShowing = null;
      RecipeListItemClicked = null;
      return base.Release();
    }


    #endregion
  }
}
