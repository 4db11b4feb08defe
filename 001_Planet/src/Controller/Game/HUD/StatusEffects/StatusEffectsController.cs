/*
 * Builds one pooled item per status effect and places positive effects in a top row and negative
 * effects in a row below it. The view's bottom anchor moves further down whenever any items exist.
 * After each rebuild it picks AnchorItem, the leftmost item, preferring the lower row. From
 * construction until Release, a tick callback runs every 20 custom ticks and, while the view is
 * shown, starts blinking items that have fewer than 200 ticks left.
 */
using System.Collections.Generic;
using System.Linq;
using Planet.Model.StatusEffects;
using Planet.Tools.Extensions;
using Planet.Tools.NGUIExtensions;
using Planet.View.Factory;
using Planet.View.Game.HUD.StatusEffects;
using Planet.View.Shared.StatusEffectItem;
using UnityEngine;
using Uniject.Interface;

namespace Planet.Controller.Game.HUD.StatusEffects {
    /// <inheritdoc cref="IStatusEffectsController" />
    internal class StatusEffectsController : WidgetController, IStatusEffectsController {

        private readonly IPoolableFactory<IStatusEffectItem> _statusEffectItemFactory;

        private readonly ITimeController _timeController;

        /// <summary>
        /// Reference to the view.
        /// </summary>
        private readonly IStatusEffectsView _view;

        private readonly List<IStatusEffectItem> _items = new List<IStatusEffectItem>();

        /// <summary>
        /// Holds the bottom anchor offset: -41 while no items exist and -82 once any do. Reposition
        /// updates it, and SetParent reuses the last value.
        /// </summary>
        private int _bottomAnchorAbsolute = -41;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="view">View.</param>
        /// <param name="statusEffectItemFactory">Status effect factory.</param>
        /// <param name="timeController">Time controller.</param>
        public StatusEffectsController(IStatusEffectsView view, IPoolableFactory<IStatusEffectItem> statusEffectItemFactory,
            ITimeController timeController) : base(view) {
            _view = view;
            _statusEffectItemFactory = statusEffectItemFactory;
            _timeController = timeController;
            // This subscription stays active for the controller's whole life and is removed only
            // in Release.
            _timeController.SubscribeToTicksCustom(UpdateStatusEffect, 20);
        }

        public IStatusEffectItem AnchorItem { get; private set; }

        /// <inheritdoc />
        public void SetParent(Transform parent) {
            // Builds the anchor from the last computed bottom offset, so calling SetParent after
            // items exist keeps the taller layout.
            SetAnchor(
                new AnchorAdvanced(parent, new[] { -44, -2, _bottomAnchorAbsolute, -2},
                    NGUIExtensions.AnchorRelative.BottomRight));
        }

        /// <inheritdoc />
        public override IList<IReleasable> Release() {
            _timeController.UnsubscribeFromTicksCustom(UpdateStatusEffect, 20);
            var releasables = base.Release();
            releasables.Add(_statusEffectItemFactory);
            return releasables;
        }

        /// <inheritdoc />
        public void UpdateStatusEffects(List<StatusEffect> statusEffectsList) {
            // Each call is a full rebuild. Every pooled item is returned and the list cleared
            // before new items are created in the order of the input list.
            _statusEffectItemFactory.PutAll();
            _items.Clear();
            for (var i = 0; i < statusEffectsList.Count; i++) {
                var item = _statusEffectItemFactory.Create();
                item.Initialize(_view.ItemsTransform, statusEffectsList[i]);
                _items.Add(item);
                // Index i matches the item just added, because the list was cleared before the
                // loop began.
                _items[i].Update(statusEffectsList[i]);
            }
            Reposition();
        }

        private void Reposition() {
            // Two separate cursors move leftward, one per row, by width + 2 for each item. For
            // example, positive items of widths 30 and 20 go to x = 0 and x = -32, leaving the
            // cursor at -54.
            var lastXPositive = 0;
            var lastXNegative = 0;
            for (var i = 0; i < _items.Count; i++) {
                var width = _items[i].Width;
                //Alignment is different for positive and negative effects
                if (_items[i].Model.Positive) {
                    _items[i].SetLocalPosition(new Vector3(lastXPositive, 0, 0));
                    lastXPositive -= width + 2;
                } else {
                    // Negative effects sit one row lower, at y = -(Height + 2).
                    _items[i].SetLocalPosition(new Vector3(lastXNegative, -_items[i].Height - 2, 0));
                    lastXNegative -= width + 2;
                }
            }
            // With an empty list both cursors stay 0, giving -41; an item of non-negative width
            // moves a cursor and gives -82. The value goes to the widget and the field together.
            _view.Widget.bottomAnchor.absolute = _bottomAnchorAbsolute = lastXNegative == 0 && lastXPositive == 0 ? -41 : -82;

            //Take last item in row
            var neededItems = _items.OrderBy(i => i.Obj.Transform.LocalPosition.x);
            var needed = neededItems.FirstOrDefault(i => !i.Model.Positive);
            if (needed == null) {
                needed = neededItems.FirstOrDefault(i => i.Model.Positive);
            }
            AnchorItem = needed;
        }

        /// <summary>
        /// Updates status effects.
        /// </summary>
        private void UpdateStatusEffect() {
            // To avoid continuous calculations while this view is not shown.
            if (!_view.IsShown) { return; }
            for (var i = 0; i < _items.Count; i++) {
                // Remaining ticks are start + ticksLeft - now. For example, with start 1000, left
                // 500 and now 1350, the remainder is 150, which is under 200, so the item blinks.
                // This check repeats on every callback.
                if (_items[i].Model.StartActivateTime + _items[i].Model.TicksLeft - _timeController.Ticks < 200L) {
                    _items[i].StartBlinking();
                }
            }
        }
    }
}
