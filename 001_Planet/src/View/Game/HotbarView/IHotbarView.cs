/*
 * Declares the hotbar view contract: events for readiness, inventory button clicks and tool button
 * clicks and long presses, plus methods that take the player inventory to initialize and refresh
 * slots.
 */
using Planet.Model.Inventory;
using Planet.Tools.NGUIExtensions;
using Planet.View.Shared.ToolButton;
using System;
using UnityEngine;
using Uniject;

namespace Planet.View.Game.HotbarView
{
	public interface IHotbarView : IView
    {
        event Action<int> Ready;
        event Action ShowInventoryButtonClicked;
        event Action<IToolButton> ToolButtonClicked;
        event Action<IToolButton> ToolButtonLongPress;
        Rect DeadArea { get; }
		Transform InventoryButton { get; }
        UIWidget Widget { get; }

        void CalculateSize();
        void DeselectButton(IToolButton button);
        IToolButton GetToolButton(int index);
        ITransform GetWorkbenchSlotTransform(int index);
        /// <summary>
        /// Initialize takes the player inventory and returns an int; the Ready event also carries
        /// an int.
        /// </summary>
        int Initialize(IInventoryPlayer inventory);
        void Reset();
        void SetAnchor(AnchorAdvanced anchor, Transform blockNameLabelParent);
        void SetBlockNameText(string value);
        void SetColor(Color color);
        void SetLeftHandMode(bool isLeftHandMode);
        void SetOffset(int offset);
        void Update(IInventoryPlayer inventory, IToolButton selectedToolButton);
        /// <summary>
        /// selectSlot defaults to true. The three Update overloads take the inventory together with
        /// a tool button, with a slot index, or alone.
        /// </summary>
        void Update(IInventoryPlayer inventory, int slot, bool selectSlot = true);
        void Update(IInventoryPlayer inventory);
    }
}
