/*
 * Fits the inventory window's palette to the slots it is given. Initialize stores the slot list
 * and refreshes the palette. The first change of the background then runs CalculateSize, which
 * turns the stored list into tool buttons and derives a square cell size and column count from the
 * space left inside the inner background. The first Show also resets the palette position, once.
 */
using System.Collections.Generic;
using Planet.Enums.View;
using Planet.Model.Inventory;
using Planet.View.Factory;
using Planet.View.Game.HotbarView;
using Planet.View.Game.Toolbox;
using Planet.View.UIRootInheritor;
using UnityEngine;
using Uniject;
using Uniject.Impl;

namespace Planet.Game.Toolbox.InventoryWindowView
{
	class InventoryWindowView : PaletteToolboxWindowView, IInventoryWindowView
	{
		private IList<InventorySlot> _items;
		/// <summary>
		/// Passed to AddToolButtonsToPalette; this class never assigns it, so it stays false unless
		/// a derived class sets it.
		/// </summary>
		protected bool ChangeableInventorySlots;

		private bool _initialized;

		public InventoryWindowView([Resource("Prefabs/View/Game/Toolbox/InventoryWindow", ScenePath = "UI Root/Game/Toolbox")] TestableGameObject obj, 
			IUIRootInheritor uiRoot, IHotbarView hotbarView, IToolButtonFactory toolButtonFactory)
			: base(obj, uiRoot, hotbarView, toolButtonFactory)
		{
			this.Background.onChange += this.BackgroundOnChange;
		}

		public void Initialize(IList<InventorySlot> inventorySlots)
		{
			_items = inventorySlots;
			this.Palette.Refresh(inventorySlots);
		}

		public void ResetPosition()
		{
			Palette.ResetPosition();
		}

		protected virtual void BackgroundOnChange()
		{
			// Unsubscribing first makes the layout run only on the first background change.
			this.Background.onChange -= this.BackgroundOnChange;
			this.CalculateSize();
		}

		public override void Show()
		{
			if (!_initialized) 
			{
				_initialized = true;
				Palette.ResetPosition();
			}

			base.Show ();
		}

		protected override void UpdateLocalization()
		{
			Label.text = Enums.LangResources.Game.Inventory;
		}

		private void CalculateSize()
		{
			AddToolButtonsToPalette(_items, ChangeableInventorySlots);
			int topStripSize = this.TopStrip.height + Mathf.Abs(this.TopStrip.topAnchor.absolute);
			// The panel's top offset is negated and added to its bottom offset: top -10 and bottom
			// 10 remove 20 pixels.
			int leftAreaHeight = this.BackgroundInner.height - topStripSize - (-this.Palette.Panel.topAnchor.absolute + this.Palette.Panel.bottomAnchor.absolute);
			int leftAreaWidth = this.BackgroundInner.width - (Mathf.Abs(this.Palette.Panel.leftAnchor.absolute) + Mathf.Abs(this.Palette.Panel.rightAnchor.absolute));
			var leftAreaRect = new Vector2(leftAreaWidth, leftAreaHeight);
			// Side of a square cell if the area were split evenly: 600x400 with 24 items gives
			// sqrt(10000) = 100.
			float cellArea = Mathf.Sqrt(leftAreaRect.x * leftAreaRect.y / this.Palette.ItemsCount);

			int itemsPerRow;
			// Cells only grow: a larger fit replaces CellSize, otherwise the existing size sets
			// the column count, e.g. 600 / 100 = 6 columns.
			if (cellArea > this.Palette.CellSize)
			{
				itemsPerRow = Mathf.FloorToInt((leftAreaRect.x) / cellArea);
				this.Palette.CellSize = cellArea;
			}
			else
			{
				itemsPerRow = Mathf.FloorToInt((leftAreaRect.x) / this.Palette.CellSize);
			}
			this.Palette.Initialize(itemsPerRow);
		}
	}
}
