/*
 * Shows a furnace's source, fuel and result slots beside an inventory palette and keeps them in
 * step with the furnace tile entity. SetTileEntity subscribes to the entity's per-slot
 * notifications and replays all three slots; Close unsubscribes. Each time-controller tick scales
 * the fire and progress-arrow shutters from the entity's two burning processes. The selected one
 * of source or fuel decides which list Refresh puts in the palette and which furnace slot palette
 * presses fill. NotifySlotUpdated reports the source or result stack when those slots change.
 */
using System;
using System.Collections.Generic;
using Planet.Controller;
using Planet.Enums.View;
using Planet.Model.Entity.TileEntity;
using Planet.Model.Inventory;
using Planet.Model.Map.Item;
using Planet.Tools;
using Planet.Tools.Extensions;
using Planet.Tools.NGUIExtensions;
using Planet.View.Factory;
using Planet.View.Game.HotbarView;
using Planet.View.Game.Toolbox.ChestWindow;
using Planet.View.Game.Toolbox.FurnaceWindow;
using Planet.View.Shared.ToolButton;
using Planet.View.UIRootInheritor;
using UnityEngine;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Game.Toolbox.FurnaceWindow
{
	class FurnaceWindowView: TileEntityWindowView, IFurnaceWindowView
	{
		public event Action<ItemStack, FurnaceButtonType> NotifySlotUpdated;

		[Specify("BackgroundInner/RightSection/Description/Label")]
		private UILabel _description;

		[Specify("BackgroundInner/RightSection/FurnaceSlots/FireIcon/Shutter")]
		private UISprite _fireShutter;

		[Specify("BackgroundInner/RightSection/FurnaceSlots")]
		private UISprite _furnaceSlots;

		[Specify("BackgroundInner/RightSection/FurnaceSlots/ProgressArrow/Shutter")]
		private UISprite _progressArrowShutter;

		[Specify("BackgroundInner/RightSection")]
		private UISprite _rightSection;

		/// <summary>
		/// Created with indexes 0, 1 and 2, matching the entity's slot numbers used in
		/// FurnaceTileEntityOnNotifyUpdateTileEntity.
		/// </summary>
		private readonly IToolButton _fuel;
		private readonly IToolButton _result;
		private readonly IToolButton _source;
		private readonly ITimeController _timeController;

		private IFurnaceTileEntity _furnaceTileEntity;
		private UnityEngine.Vector2 _initialFireScale;
		private UnityEngine.Vector2 _initialProgressArrowScale;
		/// <summary>
		/// Set at the end of InitializeInterface; ticks before that do nothing.
		/// </summary>
		private bool _isInitialized;

		public FurnaceWindowView([Resource("Prefabs/View/Game/Toolbox/FurnaceWindow", ScenePath = "UI Root/Game/Toolbox")] TestableGameObject obj, IUIRootInheritor uiRoot, IHotbarView hotbarView, IToolButtonFactory toolButtonFactory, ITimeController timeController)
			: base(obj, uiRoot, hotbarView, toolButtonFactory)
		{
			_timeController = timeController;
			_source = toolButtonFactory.CreateToolButton<IToolButton>(new UnityTransform(_furnaceSlots.gameObject), 0.ToString("0000"), 0, false);
			_fuel = toolButtonFactory.CreateToolButton<IToolButton>(new UnityTransform(_furnaceSlots.gameObject), 1.ToString("0000"), 1, false);
			_result = toolButtonFactory.CreateToolButton<IToolButton>(new UnityTransform(_furnaceSlots.gameObject), 2.ToString("0000"), 2, false);
			_fuel.Clicked += a => ToolButtonOnClicked(_fuel, FurnaceButtonType.Fuel);
			_source.Clicked += a => ToolButtonOnClicked(_source, FurnaceButtonType.Source);
			_result.Clicked += a => ToolButtonOnClicked(_result, FurnaceButtonType.Result);
			// Full shutter sizes, captured once; ticks scale from them and an inactive process
			// restores them.
			_initialFireScale = _fireShutter.GetVector2Scale(false);
			_initialProgressArrowScale = _progressArrowShutter.GetVector2Scale(false);
			_timeController.Tick += TimeControllerOnTick;
		}

		void TimeControllerOnTick()
		{
			if ((!_isInitialized) || (!this.Enabled) || (_furnaceTileEntity == null))
			{
				return;
			}

			if (_furnaceTileEntity.FuelBurningProcess.IsActive)
			{
				var passedTime = _timeController.Ticks - _furnaceTileEntity.FuelBurningProcess.StartProcessTime;
				var fullProcessTime = _furnaceTileEntity.FuelBurningProcess.FullProcessTime;
				// Remaining fraction: 100 full ticks with 25 passed gives 0.75, so the fire
				// shutter keeps 25% of its height.
				var progress = (float)(fullProcessTime - passedTime) / fullProcessTime;
				_fireShutter.SetVector2Scale(_initialFireScale.x, _initialFireScale.y - _initialFireScale.y * progress);
			}
			else
			{
				_fireShutter.SetVector2Scale(_initialFireScale);
			}

			if (_furnaceTileEntity.ItemBurningProcess.IsActive)
			{
				var passedTime = _timeController.Ticks - _furnaceTileEntity.ItemBurningProcess.StartProcessTime;
				var fullProcessTime = _furnaceTileEntity.ItemBurningProcess.FullProcessTime;
				var progress = (float)(fullProcessTime - passedTime) / fullProcessTime;
				// The arrow shutter keeps the remaining fraction of its width, 75% in the same
				// example, shrinking to 0 at the end.
				_progressArrowShutter.SetVector2Scale(_initialProgressArrowScale.x * progress, _initialProgressArrowScale.y);
			}
			else
			{
				_progressArrowShutter.SetVector2Scale(_initialProgressArrowScale);
			}
		}

		public void Refresh(List<InventorySlot> fuelContents, List<InventorySlot> sourceContents)
		{
			Palette.Refresh(_source.Selected ? sourceContents : fuelContents);
		}

		public void SetPreviewResult(ItemStack result, string description, bool preview)
		{
			if (result != null)
			{
				// In preview mode the result shows count 0 with 0.33 instead of its stack size and
				// 1; a null result leaves the button as is but still sets the description.
				_result.Reinitialize(result, preview ? (byte)0 : result.StackSize, preview? 0.33f: 1f);
			}

			_description.text = description;
		}

		public override void SetTileEntity(ITileEntity tileEntity)
		{
			_furnaceTileEntity = (IFurnaceTileEntity)tileEntity;
			_furnaceTileEntity.NotifyUpdateTileEntity += FurnaceTileEntityOnNotifyUpdateTileEntity;
			// Slots replay as 2, 1, 0, so the source slot runs last and, with an empty result, has
			// the final word on description and notification.
			for (int i = 2; i >= 0; i--)
			{
				FurnaceTileEntityOnNotifyUpdateTileEntity(i);
			}
		}

		public override void Close()
		{
			base.Close();

			// Relies on SetTileEntity having set _furnaceTileEntity.
			_furnaceTileEntity.NotifyUpdateTileEntity -= FurnaceTileEntityOnNotifyUpdateTileEntity;
		}

		private void FurnaceTileEntityOnNotifyUpdateTileEntity(int slot)
		{
			IToolButton toolButton;
			switch (slot)
			{
				case 0:
					toolButton = _source;
					break;
				case 1:
					toolButton = _fuel;
					break;
				case 2:
					toolButton = _result;
					break;
				default:
					// Only slots 0 to 2 exist; any other number throws.
					throw new InvalidOperationException();
			}
			var itemStack = _furnaceTileEntity[slot];
			if (itemStack != null)
			{
				toolButton.Reinitialize(itemStack, itemStack.StackSize, 1f);
			}
			else
			{
				toolButton.Clear();
			}
			// Source changed while the result slot is empty: an empty source clears description
			// and result, otherwise the source stack is reported.
			if ((slot == 0) && (_furnaceTileEntity[2] == null))
			{
				if (_furnaceTileEntity[0] == null)
				{
					_description.text = string.Empty;
					_result.Clear();
				}
				else
				{
					OnNotifySlotUpdated(_furnaceTileEntity[0], FurnaceButtonType.Source);
				}
			}
			else if (slot == 2)
			{
				// Result changed: report it when present, else fall back to the source stack,
				// which may be null.
				if (_furnaceTileEntity[2] == null)
				{
					OnNotifySlotUpdated(_furnaceTileEntity[0], FurnaceButtonType.Source);
				}
				else
				{
					OnNotifySlotUpdated(_furnaceTileEntity[2], FurnaceButtonType.Result);
				}
			}
		}

		protected override void InitializeInterface()
		{
			// Fills the palette with MaxInventorySize empty slots before measuring, so ItemsCount
			// is set for the cell calculation.
			AddToolButtonsToPalette(new InventorySlot[MaxInventorySize], true);

			var leftAreaSize = BackgroundInner.GetVector2Scale(false);

			float topStripSize = TopStrip.GetVector2WithAnchorsScale().y;
			leftAreaSize.y -= topStripSize;

			// The right section plus three small margins is reserved; the palette gets what
			// remains minus one more margin.
			float rightAreaWidth = _rightSection.width + 3 * Tools.Tools.SmallMargin;
			float leftAreaWidth = leftAreaSize.x - (rightAreaWidth + Tools.Tools.SmallMargin);

			var leftAreaRect = new Vector2(leftAreaWidth, leftAreaSize.y);

			float cellArea = Mathf.Sqrt(leftAreaRect.x * leftAreaRect.y / this.Palette.ItemsCount);
			if (cellArea > this.Palette.CellSize)
			{
				this.Palette.CellSize = cellArea;
			}

			int itemsPerRow = Mathf.FloorToInt((leftAreaRect.x) / this.Palette.CellSize);

			if (itemsPerRow < 1)
			{
				//  должен отображаться, как минимум, один столбец таблетки
				//  нужно сужать правую часть
				float shrinkTabletteBy = leftAreaSize.x - this.Palette.CellSize - 3*Planet.Tools.Tools.SmallMargin - Palette.ScrollBarsXScale;
				float shrinkTabletteCoeff = shrinkTabletteBy / rightAreaWidth;

				rightAreaWidth *= shrinkTabletteCoeff;
				leftAreaWidth = leftAreaSize.x - (rightAreaWidth + Tools.Tools.SmallMargin);
				itemsPerRow = Mathf.FloorToInt((leftAreaWidth) / this.Palette.CellSize);
			}
			Palette.Initialize(itemsPerRow);
			Palette.ResetPosition();

			var slotsScale = _furnaceSlots.GetVector2Scale(false);

			var scale = _source.Scale;
			// Source sits top-left of the slot frame, fuel bottom-left, result at the right edge
			// centred vertically; scale.x serves both axes.
			var x = (-slotsScale.x + scale.x)*0.5f + Tools.Tools.BigMargin;
			var y = (slotsScale.y - scale.x)*0.5f - Tools.Tools.SmallMargin;
			_source.SetLocalPosition(x,y);

			scale = _fuel.Scale;
			x = (-slotsScale.x + scale.x) * 0.5f + Tools.Tools.BigMargin;
			y = (-slotsScale.y + scale.x) * 0.5f + Tools.Tools.SmallMargin;
			_fuel.SetLocalPosition(x, y);

			scale = _result.Scale;
			x = (slotsScale.x - scale.x) * 0.5f - Tools.Tools.BigMargin;
			_result.SetLocalPosition(x, 0f);

			// Selects source first, so the palette starts on the source list.
			ToolButtonOnClicked(_source, FurnaceButtonType.Source);

			_isInitialized = true;
		}

		protected override void PaletteOnToolButtonPressed(IToolButton toolButton, float progress)
		{
			// Presses go to slot 0 when source is selected, else slot 1; a different item already
			// there blocks the press.
			var slot = _source.Selected ? 0 : 1;
			if ((_furnaceTileEntity[slot] != null) && (!_furnaceTileEntity[slot].IsItemEqual(toolButton.ItemStack)))
			{
				return;
			}

			// Press progress picks the share, rounded up and at least 1: 10 items at 0.25 gives
			// ceil(2.5) = 3.
			var count = (byte)Mathf.CeilToInt(toolButton.ItemStack.StackSize * progress);
			if (count == 0)
			{
				count = 1;
			}
			OnTileEntitySlotClicked(_furnaceTileEntity, toolButton.Index, count, false, _source.Selected ? 0 : 1);
		}

		protected override void UpdateLocalization()
		{
			Label.text = Enums.LangResources.Survival.Furnace;
		}

		private void OnNotifySlotUpdated(ItemStack itemStack, FurnaceButtonType slot)
		{
			if (NotifySlotUpdated != null)
			{
				NotifySlotUpdated(itemStack, slot);
			}
		}

		/// <summary>
		/// Furnace-slot click: passes true and -1 where palette presses pass false and the target
		/// slot.
		/// </summary>
		private void OnTileEntitySlotClicked(int index, int count)
		{
			OnTileEntitySlotClicked(_furnaceTileEntity, index, count, true, -1);
		}

		private void RemoveAllSelections()
		{
			_fuel.Selected = false;
			_source.Selected = false;
		}

		/// <summary>
		/// A selected, non-empty source or fuel button sends its whole stack on click; an
		/// unselected one only becomes selected. Result clicks send the whole result stack when
		/// present. OnUpdated runs in every case.
		/// </summary>
		private void ToolButtonOnClicked(IToolButton toolButton, FurnaceButtonType result)
		{
			if (result == FurnaceButtonType.Source || result == FurnaceButtonType.Fuel)
			{
				if (toolButton.ItemStack != null && toolButton.Selected)
				{
					OnTileEntitySlotClicked(toolButton.Index, toolButton.ItemStack.StackSize);
				}

				RemoveAllSelections();
				toolButton.Selected = true;
			}
			else
			{
				if (_furnaceTileEntity.Result != null)
				{
					OnTileEntitySlotClicked(toolButton.Index, _furnaceTileEntity.Result.StackSize);
				}
			}

			OnUpdated();
		}
	}
}
