/*
 * Lays out and drives the hotbar: a row of tool buttons mirroring the inventory's hotbar slots,
 * followed by a show-inventory button. Buttons are created lazily in BackgroundOnChange, which
 * CalculateSize and SetOffset subscribe. There, the inner background width decides how many
 * buttons fit and the background is fixed to the resulting width. On every such change, the
 * on-screen rectangle goes to DeadArea and Ready reports the count. Initialize and the Update
 * overloads copy inventory data into the buttons through the factory and reposition them. Release
 * clears all event subscribers and hands the buttons back with the base releasables.
 */
using System;
using System.Collections.Generic;
using Planet.Tools;
using Planet.Tools.Extensions;
using Planet.Tools.NGUIExtensions;
using Planet.View.Factory;
using Planet.View.Shared.ToolButton;
using UnityEngine;
using Uniject;
using Uniject.Impl;
using Uniject.Interface;
using Planet.Model.Inventory;
using Planet.Model.Map.Item;
using Planet.Ads;

namespace Planet.View.Game.HotbarView
{
	public class HotbarView : View, IHotbarView
	{
        /// <summary>
        /// Copy of the anchor given to SetAnchor, with left and right cleared; SetOffset applies
        /// its offset to this saved copy.
        /// </summary>
        private AnchorAdvanced _originalAnchors;

        [Specify]
		private UISprite _background;

		[Specify("Panel/BlockNameLabel")]
		private UILabel _blockNameLabel;

		[Specify("Panel/BlockNameLabel")]
		private TweenColor _blockNameLabelTweenColor;

		[Specify("Panel/BlockNameLabel")]
		private UIWidget _blockNameLabelWidget;

		[Specify("InnerBackground")]
		private UISprite _innerBackground;
        [Specify("InnerBackground/ShowInventoryButton")]
		private UIButtonAdv _showInventoryButton;
		/// <summary>
		/// Horizontal pitch of one slot, used for positions, for the count of buttons that fit and
		/// for the final width.
		/// </summary>
		private const float FullButtonSize = 65.4f;
		private readonly ITransform _innerBackgroundTransform;
		private readonly List<IToolButton> _instantiatedButtons = new List<IToolButton>();
		private readonly IToolButtonFactory _toolButtonFactory;
		/// <summary>
		/// Zero until BackgroundOnChange first creates buttons; capped at
		/// InventoryPlayer.MaxHotBarSize.
		/// </summary>
		private int _buttonsCount;
		private Color _currentColor = Color.white;
		private bool _initialized;
		/// <summary>
		/// Captured when buttons are created; SetLeftHandMode mirrors the widget using it.
		/// </summary>
		private float _initialPositionX;
		/// <summary>
		/// Starts at 0, so a first SetOffset(0) skips re-anchoring and just runs
		/// BackgroundOnChange.
		/// </summary>
		private int _lastOffset;

		public HotbarView([Resource("Prefabs/View/Game/Toolbox/Hotbar", ScenePath = "UI Root/Game/Toolbox")] TestableGameObject obj, IToolButtonFactory toolButtonFactory)
			:base(obj)
		{
			_toolButtonFactory = toolButtonFactory;
			_innerBackgroundTransform = new UnityTransform(_innerBackground.gameObject);
			_showInventoryButton.Clicked += ShowInventoryButtonOnClick;

			// BackgroundOnChange later assigns onChange = null, which removes this handler as
			// well.
			_background.onChange += () =>
			{
				_background.Invalidate(true);
			};
		}

		public event Action<int> Ready;

		public event Action ShowInventoryButtonClicked;

		public event Action<IToolButton> ToolButtonClicked;

		public event Action<IToolButton> ToolButtonLongPress;

		public Rect DeadArea { get; private set; }

		public Transform InventoryButton
		{
			get { return _showInventoryButton.transform; }
		}

		public ITransform GetWorkbenchSlotTransform(int index)
		{
			// The list indexer throws ArgumentOutOfRangeException for an index outside the created
			// buttons.
			return new UnityTransform(this._instantiatedButtons[index].BackgroundsTransform.transform.gameObject);
		}

		public UIWidget Widget
		{
			get {return _background;}
		}

		/// <summary>
		/// The subscribed handler runs on the next background change, creating buttons if none
		/// exist and then raising Ready.
		/// </summary>
		public void CalculateSize()
		{
			_background.ResetAnchors();
			_background.onChange += BackgroundOnChange;
		}

		public void SetOffset(int offset)
		{
			// Same offset: nothing is re-anchored, so the handler is called directly to still
			// refresh DeadArea and raise Ready.
			if (offset == _lastOffset)
			{
				BackgroundOnChange();
				return;
			}
			_lastOffset = offset;
			_background.SetVerticalOffset(_originalAnchors, offset, allowStretch: false, offsetDirection: AdsManager.OffsetDirection.Bottom);
			_background.onChange += BackgroundOnChange;
		}

		/// <summary>
		/// HotBar[i] is an index into MainInventory; each button gets that slot index with its
		/// stack. Returns the background width. The first call also selects button 0, which throws
		/// if no buttons exist yet.
		/// </summary>
		public int Initialize(IInventoryPlayer inventory)
		{
			if (_buttonsCount == 0)
			{
				SLogger.LogError("HotbarView._buttonsCount == 0 don't use it until it is Ready");
			}

			if (inventory.HotBar.Length < (_buttonsCount-1))
			{
				SLogger.LogError(SLogger.LogComponents.GUI, "Array count is less than needed");
			}

			// Runs over the created buttons, so HotBar needs at least that many entries.
			for (int i = 0; i < _instantiatedButtons.Count; i++)
			{
				int currIndex = inventory.HotBar[i];
				ItemStack currentItem = inventory.MainInventory[currIndex];

				var button = _instantiatedButtons[i];

				_toolButtonFactory.UpdateToolButton(button, i.ToString("0000"), new InventorySlot(currIndex, currentItem),
					0, 1f, inventory.ChangeableInventory);
			}

			Reposition();
			SLogger.Log(SLogger.LogComponents.GUI, "HotbarView - Initialize");

			if (!_initialized)
			{
				SetActiveToolButton(_instantiatedButtons[0]);
				_initialized = true;
			}
			return _background.width;
		}

		/// <summary>
		/// Clears selection, then selects button 0 through the index overload when any button
		/// exists.
		/// </summary>
		public void Reset()
		{
			DeselectAll();
			if (_instantiatedButtons.Count > 0)
			{
				SetActiveToolButton(0);
			}
		}

		public void SetColor(Color color)
		{
			// Buttons created later pick up _currentColor in BackgroundOnChange.
			if (_currentColor == color) return;

			_blockNameLabel.gradientTop = color;
			_currentColor = color;
			foreach (var button in _instantiatedButtons)
			{
				button.SetColor(color);
			}
			// Takes only RGB from the new colour and keeps the label's current alpha.
			_blockNameLabel.color = new Color(color.r, color.g, color.b, _blockNameLabel.color.a);
		}

		public void SetLeftHandMode(bool isLeftHandMode)
		{
			// Negates the stored x, e.g. 120 becomes -120; meaningful only after
			// BackgroundOnChange stored _initialPositionX.
			Widget.cachedTransform.localPosition = new Vector3(isLeftHandMode
				? -_initialPositionX : _initialPositionX, Widget.cachedTransform.localPosition.y);
		}

		public void SetAnchor(AnchorAdvanced anchor, Transform blockNameLabelParent)
		{
			_background.SetAnchorAdvanced(anchor);
			_originalAnchors = new AnchorAdvanced(anchor);
            _originalAnchors.Right = _originalAnchors.Left = null;
            _blockNameLabelWidget.SetAnchorAdvanced(new AnchorAdvanced(blockNameLabelParent, new[] { 0, 0, 0, 40 }, NGUIExtensions.AnchorRelative.LeftRightTop));
        }

		/// <summary>
		/// Refreshes every button and selects and blinks the one whose slot equals
		/// selectedToolButton.Index; a matching empty slot is refreshed but not selected.
		/// </summary>
		public void Update(IInventoryPlayer inventory, IToolButton selectedToolButton)
		{
			if (inventory.HotBar.Length < (_buttonsCount - 1))
			{
				SLogger.LogError(SLogger.LogComponents.GUI, "Array count is less than needed");
			}

			for (int i = 0; i < _buttonsCount; i++)
			{
				var button = _instantiatedButtons[i];
				int currIndex = inventory.HotBar[i];

				ItemStack currentItem = inventory.MainInventory[currIndex];

				UpdateToolButton(inventory, i);

				if (currentItem == null || currIndex != selectedToolButton.Index)
					continue;

				SetActiveToolButton(button);
				button.Blink();
			}
			Reposition();
		}

		/// <summary>
		/// Refreshes only the first button mapped to inventory slot slot, optionally selecting it;
		/// the layout is repositioned even when no button matches.
		/// </summary>
		public void Update(IInventoryPlayer inventory, int slot, bool selectSlot = true)
		{
			for (int i = 0; i < _buttonsCount; i++)
			{
				if (slot != inventory.HotBar[i]) 
					continue;

				UpdateToolButton(inventory, i);

				if (selectSlot)
				{
					var button = _instantiatedButtons[i];
					SetActiveToolButton(button);
				}
				break;
			}
			Reposition();
		}

		public void Update(IInventoryPlayer inventory)
		{
			for (int i = 0; i < _buttonsCount; i++)
			{
				UpdateToolButton(inventory, i);
			}

			Reposition();
		}

		/// <summary>
		/// Buttons are added to the base list so the caller releases them together with the view.
		/// </summary>
		public override IList<IReleasable> Release()
		{
			Ready = null;
			ShowInventoryButtonClicked = null;
			ToolButtonClicked = null;
			ToolButtonLongPress = null;
			var releasables = base.Release();
			foreach (var button in _instantiatedButtons)
			{
				releasables.Add(button);
			}
			return releasables;
		}

		public override void Show()
		{
			base.Show();
			Widget.ResetAndUpdateAnchors();
			Widget.Update();
		}

		public override void Close()
		{
			_blockNameLabel.text = string.Empty;
			base.Close();
		}

		private void ShowInventoryButtonOnClick()
		{
			OnShowInventoryButtonClicked();
		}

		private void ToolButtonOnClicked(IToolButton toolButton)
		{
			OnToolButtonClicked(toolButton);

			// The name shows only when the click left the button selected and it holds a stack.
			if ((toolButton.Selected) && (toolButton.ItemStack != null))
			{
				SetBlockNameText(toolButton.ItemStack.ItemName);
			}
		}

		private void ToolButtonOnLongPress(IToolButton toolButton)
		{
			if (ToolButtonLongPress != null)
			{
				ToolButtonLongPress(toolButton);
			}
		}

		protected virtual void OnReady(int buttonsCount)
		{
			if (Ready != null)
			{
				Ready(buttonsCount);
			}
		}

		private void BackgroundOnChange()
		{
			if (_instantiatedButtons.Count == 0) //  Otherwise it could be Ready and Hole area and etc
			{
				// E.g. inner width 500 / 65.4 = 7.6, floor 7, minus 1 gives 6 buttons; the spare
				// slot is taken by the inventory button placed after the last one.
				_buttonsCount = Mathf.FloorToInt(_innerBackground.width/FullButtonSize) - 1;
				if (_buttonsCount > InventoryPlayer.MaxHotBarSize)
					_buttonsCount = InventoryPlayer.MaxHotBarSize;
				// Clearing onChange drops every handler, so later changes do not rebuild;
				// detaching the left and right targets lets the width set below stick.
				_background.onChange = null;
				_background.rightAnchor.target = null;
				_background.leftAnchor.target = null;

				_initialPositionX = Widget.cachedTransform.localPosition.x;

				for (int i = 0; i < _buttonsCount; i++)
				{
					var button = _toolButtonFactory.CreateToolButton<IToolButton>(_innerBackgroundTransform, i.ToString("0000"), new InventorySlot(i), (UIScrollView)null, 0, 1f, false);
					button.SetColor(this._currentColor);
					_instantiatedButtons.Add(button);
					button.Clicked += ToolButtonOnClicked;
					button.LongPress += ToolButtonOnLongPress;
				}

				Reposition();

				// Buttons plus the inventory button plus the inner background's horizontal insets:
				// 6 buttons with insets 10 and -10 give 7 * 65.4 + 20 = 477.8, floored to 477.
				int fullWidth = Mathf.FloorToInt(((_instantiatedButtons.Count + 1) * FullButtonSize)
					 + (_innerBackground.leftAnchor.absolute - _innerBackground.rightAnchor.absolute));

				_background.width = fullWidth;
			}

			// Runs on every change, including after buttons exist, so DeadArea and Ready follow
			// offset changes.
			SetDeadArea();
			OnReady(_buttonsCount);
		}

		private void SetDeadArea()
		{
			Vector3 screenPos = _background.anchorCamera.WorldToScreenPoint(_background.transform.position);

			Vector2 scale = _background.GetVector2Scale(true) * Obj.Transform.Parent.LocalScale.x;

			// Rectangle centred on the background's screen point: centre (400, 50) with scaled
			// size 480x80 gives Rect(160, 10, 480, 80).
			DeadArea = new Rect(screenPos.x - scale.x / 2f, screenPos.y - scale.y / 2f, scale.x, scale.y);
		}

		private void DeselectAll()
		{
			for (int i = 0; i < (_instantiatedButtons.Count); i++)
			{
				if (_instantiatedButtons[i].Selected)
					_instantiatedButtons[i].Selected = false;
			}
		}

		public IToolButton GetToolButton(int pos)
		{
			// Indexes past the end clamp to the last button; an empty list throws here.
			if (pos > _instantiatedButtons.Count - 1)
			{
				return _instantiatedButtons[_instantiatedButtons.Count - 1];
			}
			return _instantiatedButtons[pos];
		}

		private void Reposition()
		{
			// Half a slot, so buttons sit at 32.7, 98.1, 163.5 and so on; the inventory button
			// takes the next position.
			float offset = 32.7f;

			for (int i = 0; i < _instantiatedButtons.Count; i++)
			{
				_instantiatedButtons[i].SetLocalPosition(offset);
				offset += FullButtonSize;
			}

			_showInventoryButton.SetLocalPositionX(offset);
		}

		private void SetActiveToolButton(IToolButton toolButton)
		{
			DeselectAll();
			toolButton.Selected = true;
		}

		/// <summary>
		/// A negative index selects the first empty button instead; a warning is logged when
		/// nothing matches.
		/// </summary>
		private void SetActiveToolButton(int index)
		{
			IToolButton freeSlot = null;
			for (int i = 0; i < _instantiatedButtons.Count; i++)
			{
				var button = _instantiatedButtons[i];
				if (button.ItemStack == null)
				{
					freeSlot = button;
					break;
				}
			}
			var activeToolButton = index > -1 ? GetToolButton(index) : freeSlot;

			if (activeToolButton == null)
			{
				SLogger.LogWarning(SLogger.LogComponents.GUI, "Invalid hotkey index");
			}
			else
			{				
				SetActiveToolButton(activeToolButton);
			}
		}

		public void DeselectButton(IToolButton button)
		{
			if(button == null)
				return;
			button.Selected = false;
		}

		public void SetBlockNameText(string value)
		{
			_blockNameLabel.text = value;
			_blockNameLabelTweenColor.ResetToBeginning();
			_blockNameLabelTweenColor.Play(true);
		}

		private void UpdateToolButton(IInventoryPlayer inventory, int i)
		{
			// Same mapping as Initialize: the button shows MainInventory[HotBar[i]] under slot
			// index HotBar[i].
			_toolButtonFactory.UpdateToolButton(_instantiatedButtons[i], i.ToString("0000"), new InventorySlot(inventory.HotBar[i], inventory.MainInventory[inventory.HotBar[i]]),
				0, 1f, inventory.ChangeableInventory);
		}

		private void OnShowInventoryButtonClicked()
		{
			if (ShowInventoryButtonClicked != null)
				ShowInventoryButtonClicked();
		}

		private void OnToolButtonClicked(IToolButton obj)
		{
			if (ToolButtonClicked != null)
				ToolButtonClicked(obj);
		}
	}
}
