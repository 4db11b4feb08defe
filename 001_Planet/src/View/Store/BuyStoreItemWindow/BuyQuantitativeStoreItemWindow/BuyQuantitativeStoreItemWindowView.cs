/*
 * A store purchase window where the player picks an amount from 1 to 64 by typing or by clicking
 * less and more labels. The price label shows the amount times the item's cost. Every path that
 * changes the amount goes through SetAmountAndPrice, and closing the window reports the button
 * together with the amount parsed from the input.
 */
using System;
using Planet.Enums.View;
using Planet.Model.Store;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Store.BuyStoreItemWindow.BuyQuantitativeStoreItemWindow
{
    internal class BuyQuantitativeStoreItemWindowView : BuyStoreItemWindowView, IBuyQuantitativeStoreItemWindowView
    {
        public BuyQuantitativeStoreItemWindowView(
            [Resource("Prefabs/View/Store/BuyQuantitativeStoreItemWindow", ScenePath = "UI Root/ModalWindowsPanel")] TestableGameObject obj,
            UIRootInheritor.IUIRootInheritor inheritor) : base(obj, inheritor)
        {
            UIEventListener.Get(_lessLabel.gameObject).onClick += delegate { LessLabelOnClick(); };
            UIEventListener.Get(_moreLabel.gameObject).onClick += delegate { MoreLabelOnClick(); };
            EventDelegate.Add(_input.onChange, InputOnChange);
            // Focus changes are watched so that an input left empty gets a value again when it
            // loses focus.
            UIEventListener.Get(_input.gameObject).onSelect += OnSelect;
        }

        [Specify("InnerBackground/TextInput")]
        private UIInput _input;

        [Specify("InnerBackground/TextInput/Less")]
        private UILabel _lessLabel;

        [Specify("InnerBackground/TextInput/More")]
        private UILabel _moreLabel;

        public event Action<WindowButtonType, int> Closed;

        private long _price;

        /// <summary>
        /// _price is set before the input is written, so any change handler run by that assignment
        /// prices with the new cost. The base Show then writes the item's PriceString into
        /// PriceLabel.
        /// </summary>
        public void Show(IExchangeStoreItem exchangeStoreItem, int amount)
        {
            _price = exchangeStoreItem.Cost;
            _input.value = amount.ToString();
            Show(exchangeStoreItem);
        }

        /// <summary>
        /// Reads the amount when the window closes, so a half-typed value is parsed here. Text that
        /// will not parse is reported as 1.
        /// </summary>
        protected override void OnClosed(WindowButtonType result)
        {
            int purchaseAmount = GetInputValue();
            Action<WindowButtonType, int> handler = Closed;
            if (handler != null) handler(result, purchaseAmount);
        }

        private int GetInputValue()
        {
            int value;
            if (!Int32.TryParse(_input.value, out value))
                value = 1;
            return value;
        }

        /// <summary>
        /// Values typed outside the range are clamped into it, so "100" becomes 64 and "0" becomes
        /// 1. Both the text and the price are then rewritten.
        /// </summary>
        private void InputOnChange()
        {
            if (string.IsNullOrEmpty(_input.value))
                return;
            int value = GetInputValue();
            value = Mathf.Clamp(value, 1 , 64);
            SetAmountAndPrice(value);
            _input.defaultText = value.ToString();
        }

        /// <summary>
        /// The less and more clicks stop at the same 1 and 64 bounds that InputOnChange clamps to.
        /// </summary>
        private void LessLabelOnClick()
        {
            int value = GetInputValue();
            if (value > 1)
                SetAmountAndPrice(--value);
        }

        private void MoreLabelOnClick()
        {
            int value = GetInputValue();
            if (value < 64)
                SetAmountAndPrice(++value);
        }

        /// <summary>
        /// Fires on both select and deselect; only deselect (state false) with an empty field
        /// restores "1".
        /// </summary>
        private void OnSelect(GameObject go, bool state)
        {
            if (state)
                return;
            if (string.IsNullOrEmpty(_input.value))
                _input.value = 1.ToString();
        }

        private void SetAmountAndPrice(int amount)
        {
            _input.value = amount.ToString();
            PriceLabel.text = ( amount*_price ).ToString();
        }
    }
}
