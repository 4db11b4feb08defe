/*
 * Base toolbox controller that wraps a hotbar and an inventory window and turns their events into
 * its own Ready, InventoryToolButtonClicked and WindowStateChanged events. Setting the anchor or
 * offset subscribes to the hotbar's Ready. The first callback records the hotbar size, initializes
 * and shows the inventory window, and in a delayed action resets its position and hides it before
 * raising Ready. WindowIsShowing tracks whether the toolbox window is open, ShowInventory toggles
 * it, and derived classes extend OnWindowStateChanged, Close, Initialize and Release.
 */
namespace Planet.Controller.Game.Toolbox
{
  #region

  using System;
  using System.Collections.Generic;
  using Planet.Controller.Game.Toolbox.Hotbar;
  using Planet.Controller.Game.Toolbox.InventoryWindow;
  using Planet.Model.Inventory;
  using Planet.Tools;
  using Planet.Tools.Extensions;
  using Planet.Tools.NGUIExtensions;
  using Planet.View.Game.Toolbox;
  using Planet.View.Shared.ToolButton;
  using UnityEngine;
  using Uniject.Interface;


  #endregion

  public abstract class ToolboxController : IToolboxController
  {
    #region Fields

    private readonly IDelayedStartLauncher _delayedStartLauncher;

    /// <summary>
    /// Set by BlockInventoryShow. While it is true, ShowInventory does nothing, including closing.
    /// </summary>
    private bool _inventoryShowIsBlocked;
    /// <summary>
    /// Becomes true after the first hotbar Ready callback and is never reset, so later callbacks
    /// skip the inventory set-up.
    /// </summary>
    private bool _isReady;

    private readonly IToolboxView _view;
    protected IHotbarController HotbarController;
    protected IInventoryWindowController InventoryWindowController;

    #endregion

    #region Constructors

    protected ToolboxController(IToolboxView view,
                                IHotbarController hotbarController,
                                IInventoryWindowController inventoryWindowController,
                                IDelayedStartLauncher delayedStartLauncher)
    {
      _view = view;
      HotbarController = hotbarController;
      InventoryWindowController = inventoryWindowController;
      _delayedStartLauncher = delayedStartLauncher;

      HotbarController.ShowInventoryButtonClicked += HotbarControllerOnShowInventoryButtonClicked;
      HotbarController.ToolButtonClicked += HotbarControllerOnToolButtonClicked;

      InventoryWindowController.ToolButtonClicked += InventoryWindowControllerOnToolButtonClicked;
      InventoryWindowController.Closed += InventoryWindowControllerOnClosed;
    }

    #endregion

    #region Events

    public event Action Ready;

    public event Action<IToolButton, bool> InventoryToolButtonClicked;

    public event Action<bool> WindowStateChanged;

    #endregion

    #region Properties

    public bool WindowIsShowing { get; protected set; }

    public UIWidget HotbarWidget { get { return HotbarController.Widget; } }

    public Rect DeadArea { get { return HotbarController.DeadArea; } }

    public int HotbarSize { get; private set; }

    #endregion

    #region Interface implementations

    #region IReleasable

    /// <summary>
    /// Clears this class's own event subscribers and returns the inventory window and hotbar
    /// controllers for the caller to release. It then nulls both fields, so any later call that
    /// uses them throws NullReferenceException.
    /// </summary>
    public virtual IList<IReleasable> Release()
    {
      WindowStateChanged = null;
      InventoryToolButtonClicked = null;
      Ready = null;

      var result = new List<IReleasable> {InventoryWindowController, HotbarController};

      InventoryWindowController = null;
      HotbarController = null;

      return result;
    }

    #endregion

    #region IToolboxController

    public void BlockInventoryShow(bool value)
    {
      _inventoryShowIsBlocked = value;
    }

    public void CalculateHotbarSize(AnchorAdvanced anchor, Transform blockNameLabelParent)
    {
      HotbarController.SetAnchor(anchor, blockNameLabelParent);
      // Each call keeps a single subscription; after the first Ready, a later callback only
      // re-raises Ready and then removes the handler.
      HotbarController.Ready -= HotbarControllerOnReady;
      HotbarController.Ready += HotbarControllerOnReady;
    }

    public virtual void Close()
    {
      WindowIsShowing = false;
      InventoryWindowController.Hide();
      HotbarController.Close();
    }

    public IToolButton HotBarGetToolButtonByIndex(int index)
    {
      return HotbarController.GetToolButton(index);
    }

    public virtual void Initialize(IInventoryPlayer inventory)
    {
      HotbarController.Initialize(inventory);
    }

    public void Reset()
    {
      HotbarController.Reset();
    }

    public void SetBlockNameText(string value)
    {
      HotbarController.SetBlockNameText(value);
    }

    public void SetColor(Color hudColor)
    {
      HotbarController.SetColor(hudColor);
    }

    public void SetLeftHandMode(bool isLeftHandedMode)
    {
      HotbarController.SetLeftHandMode(isLeftHandedMode);
    }

    public void SetOffset(int offset)
    {
      HotbarController.SetOffset(offset);
      // Like CalculateHotbarSize, this keeps a single subscription that, after readiness, only
      // re-raises Ready once.
      HotbarController.Ready -= HotbarControllerOnReady;
      HotbarController.Ready += HotbarControllerOnReady;
    }

    public void SetScale(float scale)
    {
      // The view is scaled by the inverse, so a scale of 2 sets a local scale of 0.5.
      _view.SetLocalScale(1 / scale);
    }

    public void Show()
    {
      HotbarController.ShowView();
    }

    public void ShowInventory()
    {
      // Works as a toggle. When blocked, it returns. When a window is showing, it closes the
      // inventory window if that is visible, or otherwise reports the closed state, which in a
      // derived class hides an open sub-window. When nothing is showing, it shows the inventory
      // and reports true.
      if (_inventoryShowIsBlocked)
        return;
      if (WindowIsShowing)
        if (InventoryWindowController.View.IsShown)
          InventoryWindowController.Close();
        else
          OnWindowStateChanged(false);
      else
      {
        InventoryWindowController.ShowView(true);
        OnWindowStateChanged(true);
      }
    }

    public void UpdateHotBar()
    {
      HotbarController.UpdateHotbar();
    }

    public virtual void UpdateHotBar(int slot, bool selectSlot = true)
    {
      HotbarController.UpdateHotbar(slot, selectSlot);
    }

    #endregion

    private void HotbarControllerOnReady(int hotbarSize)
    {
      // Later Ready callbacks, from a new anchor or offset, only unsubscribe and raise Ready
      // again; they do not touch the inventory window.
      if (_isReady)
      {
        HotbarController.Ready -= HotbarControllerOnReady;
        OnReady();
        return;
      }
      SLogger.Log(SLogger.LogComponents.GUI, "HotbarController.ViewOnReady");
      HotbarSize = hotbarSize;
      // Unsubscribing before the set-up makes the handler run only once per subscription.
      HotbarController.Ready -= HotbarControllerOnReady;
      _isReady = true;
      InventoryWindowController.Initialize();
      InventoryWindowController.ShowView(true);
      // Ready is raised only inside this delayed action, after the inventory window has been reset
      // and hidden.
      _delayedStartLauncher.PerformAction(() =>
                                          {
                                            InventoryWindowController.ResetPosition();
                                            InventoryWindowController.Hide();
                                            OnReady();
                                          }, 150L, true, false);
    }

    private void HotbarControllerOnShowInventoryButtonClicked()
    {
      ShowInventory();
    }

    private void HotbarControllerOnToolButtonClicked(IToolButton toolButton)
    {
      OnToolButtonClicked(toolButton, true);
    }

    private void InventoryWindowControllerOnClosed()
    {
      OnWindowStateChanged(false);
    }

    private void InventoryWindowControllerOnToolButtonClicked(IToolButton toolButton)
    {
      // Inventory clicks are forwarded with hotbarClicked false. The matching hotbar button is
      // then refreshed, and the item name is shown when the button holds a stack.
      OnToolButtonClicked(toolButton);
      HotbarController.Update(toolButton);
      if (toolButton.ItemStack != null)
        HotbarController.SetBlockNameText(toolButton.ItemStack.ItemName);
    }

    protected virtual void OnReady()
    {
      // The handler is copied to a local so that a subscriber removed between the check and the
      // call cannot cause a null call. Nothing is logged when there are no subscribers.
      Action handler = Ready;
      if (handler == null)
        return;
      SLogger.Log(SLogger.LogComponents.GUI, "ToolboxController.OnReady");
      handler();
    }

    protected virtual void OnToolButtonClicked(IToolButton toolButton, bool hotbarClicked = false)
    {
      Action<IToolButton, bool> handler = InventoryToolButtonClicked;
      if (handler != null)
        handler(toolButton, hotbarClicked);
    }

    protected virtual void OnWindowStateChanged(bool state)
    {
      // The state is stored before the event is raised, so handlers that read WindowIsShowing see
      // the new value.
      WindowIsShowing = state;
      Action<bool> handler = WindowStateChanged;
      if (handler != null)
        handler(state);
    }

    #endregion
  }
}
