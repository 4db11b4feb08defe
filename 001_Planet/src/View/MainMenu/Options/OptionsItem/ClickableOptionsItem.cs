/*
 * An options-menu entry that raises Clicked when tapped instead of holding a value. The
 * constructor hooks a UI click listener on the collider's game object, which routes through
 * ItemOnClick and OnClicked to subscribers. Enabled toggles the collider too, so a disabled item
 * ignores clicks.
 */
using System;
using Planet.Tools;
using Uniject;
using Uniject.Impl;
using UnityEngine;
// ReSharper disable ConvertClosureToMethodGroup

namespace Planet.View.MainMenu.Options.OptionsItem
{
    class ClickableOptionsItem : OptionsItem
    {
        [Specify]
        private BoxCollider _collider;

        public ClickableOptionsItem(TestableGameObject obj) : base(obj)
        {
            UIEventListener.Get(_collider.gameObject).onClick += go => ItemOnClick();
        }

        public event Action Clicked;

        public override bool Enabled { get { return base.Enabled; } set { _collider.enabled = value; base.Enabled = value; } }

        public override string Name
        {
            get { return base.Name; }
            set
            {
                base.Name = value;
                // The collider covers icon plus label: with label width 100 and icon 20x20 the
                // size is (120, 20) and the centre x is 60 - 10 = 50, spanning -10 to 110.
                _collider.size = new Vector2(Label.printedSize.x + Icon.width, Icon.height);
                _collider.center = new Vector3(_collider.size.x * 0.5f - Icon.width * 0.5f, 0);
            }
        }

        public override void SetValue(object value)
        {
            SLogger.LogError(SLogger.LogComponents.GUI, "This shouldn't be used in ClickableOptionsItem");
        }


        protected virtual void OnClicked()
        {
            // Copying to a local keeps the null check and the call on the same delegate even if a
            // handler unsubscribes in between.
            var handler = Clicked;
            if (handler != null) handler();
        }

        private void ItemOnClick()
        {
            OnClicked();
        }
    }
}
