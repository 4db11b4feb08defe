/*
 * Survival inventory window that adds armor, craft and status effect buttons to the inventory
 * view. Each button is reported through one ButtonClicked event carrying the button type. The
 * window marks its slots as changeable, sets Condition to accept every stack including null, and
 * remembers the selected slot so the highlight can be moved and restored after the background
 * changes. Slot updates reach the palette only for indexes inside the survival inventory size.
 */
using System.Collections.Generic;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Game.Toolbox.InventoryWindowView;
using Planet.Model.Inventory;
using Planet.Model.Map.Item;
using Planet.Tools.NGUIExtensions;
using Planet.View.Factory;
using Planet.View.Game.HotbarView;
using Planet.View.Shared.ToolButton;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;
using Uniject.Interface;

namespace Planet.View.Game.Toolbox.SurvivalInventoryWindowView
{
    internal class SurvivalInventoryWindowView : InventoryWindowView, ISurvivalInventoryWindowView
    {
        [Specify("BackgroundInner/Buttons/ArmorButton")]
        private UIButtonAdv _armorButton;

        [Specify("BackgroundInner/Buttons/ArmorButton")]
        private UnityEngine.BoxCollider _armorButtonCollider;

        [Specify("BackgroundInner/Buttons/CraftButton")]
        private UIButtonAdv _craftButton;

        [Specify("BackgroundInner/Buttons/StatusEffectButton")]
        private UIButtonAdv _statusEffectButton;

        [Specify("BackgroundInner/Buttons/StatusEffectButton")]
        private UnityEngine.BoxCollider _statusEffectsButtonCollider;

        /// <summary>
        /// Holds the selected slot, which is 0 until SelectSlot is called.
        /// </summary>
        private int _slot;

        public SurvivalInventoryWindowView(
            [Resource("Prefabs/View/Game/Toolbox/SurvivalInventoryWindow", ScenePath = "UI Root/Game/Toolbox")] TestableGameObject obj, IUIRootInheritor uiRoot,
            IHotbarView hotbarView, IToolButtonFactory toolButtonFactory)
            : base(obj, uiRoot, hotbarView, toolButtonFactory)
        {
            // Accepts null stacks too, so empty slots pass the condition.
            Condition = item => true;

            _armorButton.Clicked += ArmorButtonOnClicked;
            _craftButton.Clicked += CraftButtonOnClicked;
            _statusEffectButton.Clicked += StatusEffectButtonOnClicked;

            ChangeableInventorySlots = true;
        }

        public event System.Action<SurvivalInventoryWindowButtonType> ButtonClicked;

        public UnityEngine.Transform CraftButton
        {
            get { return _craftButton.transform; }
        }

        /// <summary>
        /// Turns the armor button's collider on or off; the button's look is not changed here.
        /// </summary>
        public void EnableArmorButton(bool value)
        {
            _armorButtonCollider.GetComponent<UnityEngine.Collider>().enabled = value;
        }

        public void SelectSlot(int slot)
        {
            // The previous slot is deselected before the new one is selected, e.g. 2 then 5 clears
            // button 2 and highlights 5. Selecting the same slot twice leaves it selected because
            // the deselect comes first. With an empty palette both calls return at once, but _slot
            // still changes.
            Palette.SelectButton(_slot, false);
            Palette.SelectButton(slot, true);

            _slot = slot;
        }

        public void EnableStatusEffectsButton(bool value)
        {
            _statusEffectsButtonCollider.GetComponent<UnityEngine.Collider>().enabled = value;
        }

        protected override void BackgroundOnChange()
        {
            base.BackgroundOnChange();
            // Reapplies the stored selection after the base has handled the background change.
            SelectSlot(_slot);
        }

        public void UpdateInventorySlot(ItemStack itemStack, int slot)
        {
            // Slots at or past the survival inventory size are ignored, e.g. an index equal to
            // MaxSurvivalInventorySize.
            if (slot < InventorySurvival.MaxSurvivalInventorySize)
            {
                Palette.UpdateSlot(itemStack, slot);
            }
        }

        private void ArmorButtonOnClicked()
        {
            OnButtonClicked(SurvivalInventoryWindowButtonType.Armor);
        }

        private void CraftButtonOnClicked()
        {
            OnButtonClicked(SurvivalInventoryWindowButtonType.Craft);
        }

        private void StatusEffectButtonOnClicked()
        {
            OnButtonClicked(SurvivalInventoryWindowButtonType.StatusEffect);
        }

        protected virtual void OnButtonClicked(SurvivalInventoryWindowButtonType obj)
        {
            System.Action<SurvivalInventoryWindowButtonType> handler = ButtonClicked;
            if (handler != null) handler(obj);
        }

        protected override void UpdateLocalization()
        {
            // Button labels are set before the base localization runs.
            _armorButton.Label.text = Enums.LangResources.Survival.Armor;
            _craftButton.Label.text = Enums.LangResources.Survival.Craft;
            _statusEffectButton.Label.text = Enums.LangResources.Survival.StatusEffect;
            base.UpdateLocalization();
        }

        public override IList<IReleasable> Release()
        {
            // Drops this window's listeners before the base releases the rest.
            ButtonClicked = null;
            return base.Release();
        }
    }
}
