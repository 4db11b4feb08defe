/*
 * Coordinates the survival toolbox. On top of the hotbar and inventory window handled by the base
 * class, it owns the craft, armor, furnace, chest, brewing and status effect windows. The
 * constructor wires their Closed events to one handler that leads into OnWindowStateChanged, which
 * hides every sub-window and raises ToolboxWindowClosed while a window is showing. Slot clicks
 * from chest, furnace and brewing windows, armor changes and long presses are re-raised as this
 * controller's own events, after the item name is shown on the hotbar where there is one. Release
 * unhooks these handlers and hands the sub-controllers back for release.
 */
namespace Planet.Controller.Game.Toolbox
{
  #region

  using System;
  using System.Collections.Generic;
  using Planet.Controller.Game.Toolbox.ArmorWindow;
  using Planet.Controller.Game.Toolbox.BrewingWindow;
  using Planet.Controller.Game.Toolbox.ChestWindow;
  using Planet.Controller.Game.Toolbox.CraftWindow;
  using Planet.Controller.Game.Toolbox.FurnaceWindow;
  using Planet.Controller.Game.Toolbox.Hotbar;
  using Planet.Controller.Game.Toolbox.InventoryWindow;
  using Planet.Controller.Game.Toolbox.StatusEffectWindow;
  using Planet.Enums;
  using Planet.Enums.View;
  using Planet.Model.Entity.TileEntity;
  using Planet.Model.Inventory;
  using Planet.Model.Map.Item;
  using Planet.Model.StatusEffects;
  using Planet.View.Game.Toolbox;
  using Planet.View.Shared.ToolButton;
  using Uniject;
  using Uniject.Interface;

  #endregion

  public class SurvivalToolboxController : ToolboxController, ISurvivalToolboxController, IReleasable
  {
    #region Fields

    /// <summary>
    /// These sub-window controllers are not readonly because Release sets them to null. After that,
    /// every method that uses them without a null check will throw.
    /// </summary>
    private IArmorWindowController _armorWindowController;
    private IChestWindowController _chestWindowController;
    private ICraftWindowController _craftWindowController;
    private IStatusEffectsWindowController _statusEffectsWindowController;

    private readonly SurvivalInventoryWindow.SurvivalInventoryWindow.ISurvivalInventoryWindowController _inventoryWindowController;
    private IFurnaceWindowController _furnaceWindowController;
    private IBrewingWindowController _brewingWindowController;

    #endregion

    #region Constructors

    public SurvivalToolboxController(IToolboxView view,
                                     IHotbarController hotbarController,
                                     IInventoryWindowController inventoryWindowController,
                                     ICraftWindowController craftWindowController,
                                     IArmorWindowController armorWindowController,
                                     IFurnaceWindowController furnaceWindowController,
                                     IChestWindowController chestWindowController,
                                     IBrewingWindowController brewingWindowController,
                                     IDelayedStartLauncher delayedStartLauncher,
                                     IStatusEffectsWindowController statusEffectsWindowController)
      : base(view, hotbarController, inventoryWindowController, delayedStartLauncher)
    {
      // The inventory window passed in must implement the survival interface; any other type makes
      // this cast throw InvalidCastException during construction.
      _inventoryWindowController = (SurvivalInventoryWindow.SurvivalInventoryWindow.ISurvivalInventoryWindowController)inventoryWindowController;
      _craftWindowController = craftWindowController;
      _armorWindowController = armorWindowController;
      _furnaceWindowController = furnaceWindowController;
      _brewingWindowController = brewingWindowController;
      _statusEffectsWindowController = statusEffectsWindowController;

      // Every sub-window routes its Closed event to the same handler, so closing any one of them
      // ends the whole window state.
      _craftWindowController.Closed += WindowControllerOnClosed;
      _armorWindowController.Closed += WindowControllerOnClosed;
      _statusEffectsWindowController.Closed += WindowControllerOnClosed;

      _furnaceWindowController.Closed += WindowControllerOnClosed;
      // Furnace, brewing and chest slot clicks share one handler, which shows the item name and
      // then re-raises TileEntitySlotClicked.
      _furnaceWindowController.TileEntitySlotClicked += OnTileEntitySlotClicked;

      _brewingWindowController.Closed += WindowControllerOnClosed;
      _brewingWindowController.TileEntitySlotClicked += OnTileEntitySlotClicked;

      _armorWindowController.ArmorChanged += ArmorWindowControllerOnArmorChanged;

      _inventoryWindowController.ButtonClicked += InventoryWindowControllerOnButtonClicked;

      _chestWindowController = chestWindowController;
      _chestWindowController.Closed += WindowControllerOnClosed;
      _chestWindowController.TileEntitySlotClicked += OnTileEntitySlotClicked;

      // Long presses from both the hotbar and the inventory window end up in the single
      // InventoryToolButtonLongPressed event.
      HotbarController.ToolButtonLongPress += HotbarControllerOnToolButtonLongPress;
      InventoryWindowController.ToolButtonLongPressed += InventoryWindowControllerOnToolButtonLongPressed;

      _inventoryWindowController.EnableArmorButton(true);
    }

    #endregion

    #region Events

    public event Action<IToolButton> ArmorChanged;

    public event Action<IToolButton> InventoryToolButtonLongPressed;

    /// <summary>
    /// The arguments are passed on unchanged from the tile entity window, in the order of
    /// OnTileEntitySlotClicked's parameters.
    /// </summary>
    public event Action<ITileEntity, ItemStack, int, bool, int> TileEntitySlotClicked;

    // ToolboxWindow закрыто
    public event Action ToolboxWindowClosed;

    #endregion

    #region Properties

    /// <summary>
    /// Copied from the hotbar controller in Initialize; it stays 0 until then.
    /// </summary>
    public int HotbarWidth { get; private set; }

    #endregion

    #region Interface implementations

    #region IReleasable

    /// <summary>
    /// Unsubscribes before calling base.Release, because the base sets HotbarController and
    /// InventoryWindowController to null. The returned list holds the base's two controllers
    /// followed by the six sub-window controllers, and the caller releases them.
    /// </summary>
    public override IList<IReleasable> Release()
    {
      _inventoryWindowController.ButtonClicked -= InventoryWindowControllerOnButtonClicked;

      _craftWindowController.Closed -= WindowControllerOnClosed;

      _furnaceWindowController.Closed -= WindowControllerOnClosed;
      _furnaceWindowController.TileEntitySlotClicked -= OnTileEntitySlotClicked;

      _brewingWindowController.Closed -= WindowControllerOnClosed;
      _brewingWindowController.TileEntitySlotClicked -= OnTileEntitySlotClicked;

      _chestWindowController.Closed -= WindowControllerOnClosed;
      _chestWindowController.TileEntitySlotClicked -= OnTileEntitySlotClicked;

      _armorWindowController.Closed -= WindowControllerOnClosed;
      _armorWindowController.ArmorChanged -= ArmorWindowControllerOnArmorChanged;

      HotbarController.ToolButtonLongPress -= HotbarControllerOnToolButtonLongPress;
      InventoryWindowController.ToolButtonLongPressed -= InventoryWindowControllerOnToolButtonLongPressed;

      var result = base.Release();
      result.Add(_craftWindowController);
      result.Add(_armorWindowController);
      result.Add(_chestWindowController);
      result.Add(_furnaceWindowController);
      result.Add(_brewingWindowController);
      result.Add(_statusEffectsWindowController);


      // Clearing the fields lets UpdateCraftWindow detect a released controller; the other methods
      // here do not check.
      _craftWindowController = null;
      _armorWindowController = null;
      _chestWindowController = null;
      _furnaceWindowController = null;
      _brewingWindowController = null;
      _statusEffectsWindowController = null;

      return result;
    }

    #endregion

    #region IToolboxController

    /// <summary>
    /// Closes the inventory window only if a window is showing, then always reports the closed
    /// state. That report also hides any open sub-window while WindowIsShowing is still true.
    /// </summary>
    public void CloseInventory()
    {
      if (WindowIsShowing)
      {
        InventoryWindowController.Close();
      }

      OnWindowStateChanged(false);
    }

    /// <summary>
    /// Marks a window as showing without raising WindowStateChanged, then opens the window matching
    /// the tile entity type. A type other than chest, furnace or brewing throws
    /// ArgumentOutOfRangeException after WindowIsShowing has already been set.
    /// </summary>
    public void ShowTileEntityWindow(ITileEntity tileEntity)
    {
      WindowIsShowing = true;

      switch (tileEntity.Type)
      {
        case TileEntityType.Chest:
          _chestWindowController.Show(tileEntity);
          break;

        case TileEntityType.Furnace:
          _furnaceWindowController.Show(tileEntity);
          break;
        case TileEntityType.Brewing:
          _brewingWindowController.Show(tileEntity);
          break;
        default:
          throw new ArgumentOutOfRangeException();
      }
    }
    
    public void ShowWorkbenchWindow()
    {
      WindowIsShowing = true;

      // The workbench shows every recipe, while the craft button in the inventory window opens
      // only simple ones.
      _craftWindowController.Show(CraftRecipeType.All);
    }

    public void UpdateCraftWindow(bool enableCraftButton = false)
    {
      // Returns quietly after Release, when the field is null.
      if(_craftWindowController == null)
      {
        return;
      }
      _craftWindowController.UpdateView(enableCraftButton);
    }
    
    /// <summary>
    /// Only refreshes the matching window and does not open it; unknown types throw, as in
    /// ShowTileEntityWindow.
    /// </summary>
    public void UpdateTileEntityView(ITileEntity tileEntity)
    {
      switch (tileEntity.Type)
      {
        case TileEntityType.Chest:
          _chestWindowController.UpdateView();
          break;

        case TileEntityType.Furnace:
          _furnaceWindowController.UpdateView();
          break;

        case TileEntityType.Brewing:
          _brewingWindowController.UpdateView();
          break;

        default:
          throw new ArgumentOutOfRangeException();
      }
    }

    public void UpdateWeaponInArmorWindow()
    {
      if (_armorWindowController.View.IsShown)
        _armorWindowController.UpdateWeapon();
    }

    public void EnablePlayerRendererInArmorWindow(bool state)
    {
      _armorWindowController.EnablePlayerRenderer(state);
    }

    #endregion

    #region IViewController

    /// <summary>
    /// Hides all six sub-windows, then base.Close clears WindowIsShowing and closes the inventory
    /// window and hotbar. Unlike CloseInventory, this raises neither WindowStateChanged nor
    /// ToolboxWindowClosed.
    /// </summary>
    public override void Close()
    {
      _craftWindowController.Hide();
      _armorWindowController.Hide();
      _furnaceWindowController.Hide();
      _chestWindowController.Hide();
      _brewingWindowController.Hide();
      _statusEffectsWindowController.Hide();

      base.Close();
    }

    /// <param name="inventory">Инвентарь игрока</param>
    public override void Initialize(IInventoryPlayer inventory)
    {
      // The base initializes the hotbar first, so HotbarWidth is only read after that has
      // happened.
      base.Initialize(inventory);

      HotbarWidth = HotbarController.HotbarWidth;

      _craftWindowController.Initialize();
      _armorWindowController.Initialize();
      _furnaceWindowController.Initialize();
      _chestWindowController.Initialize();
      _brewingWindowController.Initialize();
      _statusEffectsWindowController.Initialize();
    }

    #endregion

    #region ToolboxController

    /// <param name="selectSlot">Показать анимацию выбора</param>
    public override void UpdateHotBar(int slot, bool selectSlot = true)
    {
      // With selectSlot true, both the hotbar and the inventory window move their selection to the
      // slot; with false, only the hotbar is updated.
      base.UpdateHotBar(slot, selectSlot);

      if (selectSlot)
        _inventoryWindowController.SelectSlot(slot);
    }
    #endregion

    public void UpdateStatusEffects(List<StatusEffect> list)
    {
      _statusEffectsWindowController.UpdateStatusEffects(list);
    }
    #endregion

    #region Methods

    // From Armor window [Click to armor button]
    private void ArmorWindowControllerOnArmorChanged(IToolButton toolButton)
    {
      ShowBlockNameText(toolButton.ItemStack);

      if (ArmorChanged != null)
        ArmorChanged(toolButton);
    }

    /// <summary>
    /// Does nothing for an empty slot, meaning a null stack or a stack without an item, so the last
    /// name stays on the hotbar.
    /// </summary>
    private void ShowBlockNameText(ItemStack itemStack)
    {
      if (itemStack != null && itemStack.Item != null)
        HotbarController.SetBlockNameText(itemStack.ItemName);
    }

    // From Hotbar [Long click to toolbar button]
    private void HotbarControllerOnToolButtonLongPress(IToolButton toolButton)
    {
      OnInventoryToolButtonLongPress(toolButton);
    }

    /// <summary>
    /// Вызывается: 
    /// - Event OnButtonClicked в SurvivalInventoryWindowController (кнопки в SurvivalInventoryWindow - Armor, Craft, Status Effect)
    /// </summary>
    /// <param name="buttonType">Тип кнопки SurvivalInventoryWindow</param>
    protected virtual void InventoryWindowControllerOnButtonClicked(SurvivalInventoryWindowButtonType buttonType)
    {
      // Hides the inventory window before opening the chosen one. WindowIsShowing is left as it
      // was, so a later close still goes through OnWindowStateChanged and hides the sub-window.
      // Any other button type throws ArgumentOutOfRangeException after the inventory window is
      // already hidden.
      InventoryWindowController.Hide();
      switch (buttonType)
      {
        case SurvivalInventoryWindowButtonType.Armor:
          _armorWindowController.ShowView(true);
          break;

        case SurvivalInventoryWindowButtonType.Craft:
          _craftWindowController.Show(CraftRecipeType.Simple);
          break;
        case SurvivalInventoryWindowButtonType.StatusEffect:
          _statusEffectsWindowController.ShowView(true);
          break;
        default:
          throw new ArgumentOutOfRangeException("buttonType");
      }
    }

    // When button of inventory window is long pressed
    private void InventoryWindowControllerOnToolButtonLongPressed(IToolButton toolButton)
    {
      OnInventoryToolButtonLongPress(toolButton);
    }

    #region OnTileEntitySlotClicked

    private void OnTileEntitySlotClicked(ITileEntity tileEntity, ItemStack itemStack, int index, bool toPlayerInventory, int targetSlot)
    {
      ShowBlockNameText(itemStack);

      if (TileEntitySlotClicked != null)
        TileEntitySlotClicked(tileEntity, itemStack, index, toPlayerInventory, targetSlot);
    }

    #endregion

    // Закрытие окна ToolbarWindow
    private void WindowControllerOnClosed()
    {
      // When any sub-window closes, this reports false, which hides the rest and raises
      // ToolboxWindowClosed if a window was showing.
      OnWindowStateChanged(false);
    }

    /// <summary>
    /// Checks WindowIsShowing before the base records the new state. If a window was showing, all
    /// sub-windows are hidden and ToolboxWindowClosed is raised; then the base sets the state and
    /// raises WindowStateChanged. When called with true while nothing is showing, as ShowInventory
    /// does, nothing is hidden.
    /// </summary>
    protected override void OnWindowStateChanged(bool state)
    {
      if (WindowIsShowing)
      {
        _craftWindowController.Hide();
        _armorWindowController.Hide();
        _furnaceWindowController.Hide();
        _chestWindowController.Hide();
        _brewingWindowController.Hide();
        _statusEffectsWindowController.Hide();
        OnToolboxWindowClosed();
      }

      base.OnWindowStateChanged(state);
    }

    private void OnInventoryToolButtonLongPress(IToolButton toolButton)
    {
      if (InventoryToolButtonLongPressed != null)
        InventoryToolButtonLongPressed(toolButton);
    }

    // Вызывается при закрытии ToolbarWindow
    private void OnToolboxWindowClosed()
    {
      if (ToolboxWindowClosed != null)
        ToolboxWindowClosed();
    }

    #endregion
  }
}
