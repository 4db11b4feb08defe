/*
 * Base toolbox contract that creative and survival toolboxes extend. This releasable controller
 * fronts the hotbar and inventory, taking HUD settings such as color, scale, offset and hand mode.
 * Events report inventory button clicks, readiness and window open or close state.
 */
namespace Planet.Controller.Game.Toolbox
{
    using System;
    using Model.Inventory;
    using Tools.NGUIExtensions;
    using Uniject.Interface;
    using UnityEngine;
    using View.Shared.ToolButton;

    public interface IToolboxController : IReleasable
    {
        event Action<IToolButton, bool> InventoryToolButtonClicked;

        event Action Ready;

        event Action<bool> WindowStateChanged;

        Rect DeadArea { get; }

        int HotbarSize { get; }

        bool WindowIsShowing { get; }

        UIWidget HotbarWidget { get; }

        void BlockInventoryShow(bool value);

        /// <summary>
        /// Takes the same anchor and label parent as IHotbarController.SetAnchor.
        /// </summary>
        void CalculateHotbarSize(AnchorAdvanced anchor, Transform blockNameLabelParent);

        void Close();

        void Initialize(IInventoryPlayer inventory);

        void Reset();

        void SetColor(Color color);

        void SetLeftHandMode(bool isLeftHandedMode);

        void SetOffset(int offset);

        void SetScale(float scale);

        void Show();

        void UpdateHotBar();

        /// <summary>
        /// selectSlot defaults to true, mirroring IHotbarController.UpdateHotbar; the parameterless
        /// overload takes no slot.
        /// </summary>
        void UpdateHotBar(int slot, bool selectSlot = true);

        void ShowInventory();

        IToolButton HotBarGetToolButtonByIndex(int index);

        void SetBlockNameText(string value);
    }
}
