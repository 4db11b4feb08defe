/*
 * Contract for the hotbar view, which Initialize binds to a player inventory. The UpdateHotbar
 * overloads and Update(IToolButton) refresh slots, while clicks, long presses and the inventory
 * button arrive through events. Anchor, offset, left-hand mode and color setters drive its layout,
 * and DeadArea, HotbarWidth and Widget expose its geometry.
 */
namespace Planet.Controller.Game.Toolbox.Hotbar
{
    using System;
    using Model.Inventory;
    using Tools.NGUIExtensions;
    using Uniject;
    using UnityEngine;
    using View.Shared.ToolButton;

    public interface IHotbarController : IViewController
    {
        /// <summary>
        /// Ready carries an int here, unlike the parameterless Ready of the toolbox and top-buttons
        /// contracts.
        /// </summary>
        event Action<int> Ready;

        event Action ShowInventoryButtonClicked;

        event Action<IToolButton> ToolButtonClicked;

        event Action<IToolButton> ToolButtonLongPress;

        Rect DeadArea { get; }

        int HotbarWidth { get; }

        ITransform InventoryButton { get; }

        UIWidget Widget { get; }

        IToolButton GetToolButton(int index);

        ITransform GetWorkbenchSlotTransform(int index);

        void Initialize(IInventoryPlayer inventory);

        void Reset();

        void SetAnchor(AnchorAdvanced anchor, Transform blockNameLabelParent);

        void SetBlockNameText(string value);

        void SetColor(Color hudColor);

        void SetLeftHandMode(bool isLeftHandMode);

        void SetOffset(int offset);

        void Update(IToolButton toolButton);

        /// <summary>
        /// selectSlot defaults to true when only a slot is given; the parameterless overload below
        /// takes neither argument.
        /// </summary>
        void UpdateHotbar(int slot, bool selectSlot = true);

        void UpdateHotbar();

        void DeselectButton(IToolButton button);
    }
}
