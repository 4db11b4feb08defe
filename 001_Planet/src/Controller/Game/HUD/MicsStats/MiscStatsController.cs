/*
 * Keeps at most one pooled stat item per MiscStatsType, laid out in a row and refreshed on every
 * custom tick of interval 1 while at least one item exists. Add subscribes to ticks when the first
 * item appears and Remove unsubscribes when the last one goes. Add, Remove and the tick callback
 * all lock on the factory object, which guards the dictionary against concurrent changes. Release
 * unsubscribes, hands the factory over for release and sets the field to null, so these methods
 * must not run after Release.
 */
using System.Collections.Generic;
using Planet.Enums.View;
using Planet.Tools.Extensions;
using Planet.View.Factory;
using Planet.View.Game.MiscStats;
using Planet.View.Shared.MiscStatsItem;
using Uniject.Interface;

namespace Planet.Controller.Game.HUD.MicsStats {
    internal class MiscStatsController : WidgetController, IMiscStatsController {

        private readonly ITimeController _timeController;

        private readonly IMiscStatsView _view;
        private IPoolableFactory<IMiscStatsItem> _miscStatsItemFactory;

        /// <summary>
        /// Keyed by type, so a type can never own two items. The initial capacity is 1.
        /// </summary>
        private readonly Dictionary<MiscStatsType, IMiscStatsItem> _items = new Dictionary<MiscStatsType, IMiscStatsItem>(1);

        public MiscStatsController(IMiscStatsView view, IPoolableFactory<IMiscStatsItem> miscStatsItemFactory,
            ITimeController timeController) : base(view) {
            _view = view;
            _miscStatsItemFactory = miscStatsItemFactory;
            _timeController = timeController;
        }

        /// <summary>
        /// Adds stat for specified type at specified time.
        /// </summary>
        /// <param name="type"></param>
        /// <param name="time"></param>
        public void Add(MiscStatsType type, long time) {
            lock (_miscStatsItemFactory) {
                // Subscribes only on the change from empty to one item; Remove undoes this on the
                // change back to empty.
                if (_items.Count == 0) {
                    _timeController.SubscribeToTicksCustom(UpdateStats, 1);
                }
                IMiscStatsItem item;
                // Adding a type that is already present reuses and re-initializes its existing
                // item with the new time rather than creating a second item.
                if (_items.ContainsKey(type)) {
                    item = _items[type];
                } else {
                    item = _miscStatsItemFactory.Create();
                    _items.Add(type, item);
                }
                item.Initialize(_view.ItemsTransform, type, _timeController.Ticks, time);
                Reposition();
            }
        }

        /// <summary>
        /// Removes stat for specified type.
        /// </summary>
        /// <param name="type"></param>
        public void Remove(MiscStatsType type) {
            lock (_miscStatsItemFactory) {
                // Removing a type that was never added does nothing.
                if (_items.ContainsKey(type) == false) return;
                // The item goes back to the pool before its entry is dropped, so it is not lost.
                _miscStatsItemFactory.Put(_items[type]);
                _items.Remove(type);
                Reposition();
                if (_items.Count == 0) {
                    _timeController.UnsubscribeFromTicksCustom(UpdateStats, 1);
                }
            }
        }

        public override IList<IReleasable> Release() {
            // Unsubscribes regardless of item count, so release is safe even when no tick
            // subscription is active.
            _timeController.UnsubscribeFromTicksCustom(UpdateStats, 1);
            IList<IReleasable> releasable = base.Release();
            releasable.Add(_miscStatsItemFactory);
            _miscStatsItemFactory = null;
            return releasable;
        }

        /// <summary>
        /// Chains each item to the left of the previous one with a spacing of 2; the first item
        /// gets a null predecessor. The order follows the dictionary's enumeration order.
        /// </summary>
        private void Reposition() {
            IMiscStatsItem prev = null;
            foreach (var msi in _items.Values) {
                msi.SetAfter(SetAfterDirection.Left, prev, 2);
                prev = msi;
            }
        }

        private void UpdateStats() {
            lock (_miscStatsItemFactory) {
                foreach (var msi in _items.Values) {
                    msi.Update(_timeController.Ticks);
                }
            }
        }
    }
}
