/*
 * Holds the armor slot buttons of the armor window, keyed by ArmorType, and forwards their clicks
 * through the IconClicked event. Initialize must run before ClearIcon(ArmorType) or SetArmor,
 * because both look buttons up in the dictionary it fills, and an unknown type throws. Setting
 * armor loads the stack into the button and hides its placeholder icon; clearing empties the
 * button and shows the placeholder again.
 */
namespace Planet.View.Game.Toolbox.ArmorWindow.Components {
    using System;
    using System.Collections.Generic;
    using Enums;
    using Model.Map.Item;
    using Planet.View.Shared.ToolButton;
    using Tools.Extensions;
    using Tools.NGUIExtensions;
    using UnityEngine;
    using Uniject;
    using Uniject.Impl;

    public class ArmorIcons : TestableComponent {

        [Specify]
        private UISprite _background;

        [Specify("Table")]
        private UITablePositioned _table;

        private readonly Dictionary<ArmorType, IIconToolButton> _icons = new Dictionary<ArmorType, IIconToolButton>();

        public ArmorIcons(TestableGameObject obj) : base(obj) {
        }

        public string[] ToolButtonIconSprites {
            // Placeholder sprite names, one per slot; a new array is built on every read.
            get { return new[] { "Armor/Armor_3_Helmet", "Armor/Armor_0_Chestplate", "Armor/Armor_2_Leggings", "Armor/Armor_1_Boots" }; }
        }

        public int Height {
            // Write-only: sets the background height to the given value and keeps its current
            // width.
            set { _background.SetVector2Scale(_background.width, value); }
        }

        public Vector2 Size {
            get { return _background.GetVector2Scale(); }
        }

        private void IconOnClicked(IToolButton toolBtn) {
            OnIconClicked(toolBtn);
        }

        public event Action<IToolButton> IconClicked;

        protected virtual void OnIconClicked(IToolButton toolButton) {
            if (IconClicked != null) {
                IconClicked(toolButton);
            }
        }

        /// <summary>
        /// The button at position i is stored under the ArmorType whose numeric value is i, so
        /// buttons must be passed in enum order. A second call with the same types throws, because
        /// Dictionary.Add rejects duplicate keys.
        /// </summary>
        public void Initialize(IIconToolButton[] buttons) {
            for (var i = 0; i < buttons.Length; i++) {
                var button = buttons[i];
                button.Clicked += IconOnClicked;
                _icons.Add((ArmorType)((byte)i), button);
                button.SetParentTransform(_table.gameObject);
            }
        }

        public void ClearIcon(IIconToolButton toolButton) {
            // Clearing drops the item and brings back the placeholder icon that SetArmor hides.
            toolButton.Clear();
            toolButton.ShowIcon();
        }

        public void ClearIcon(ArmorType type) {
            ClearIcon(_icons[type]);
        }

        public void SetArmor(ItemStack itemStack, ArmorType armorType) {
            _icons[armorType].Reinitialize(itemStack);
            _icons[armorType].HideIcon();
        }
    }
}
