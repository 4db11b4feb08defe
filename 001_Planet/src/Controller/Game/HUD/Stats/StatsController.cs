/*
 * Base for the HUD stat controllers. Value, scale and current-value calls go straight through to
 * the stats view. On Release the view is added to the releasables and dropped.
 */
using System.Collections.Generic;
using Planet.View.Game.HUD;
using Planet.View.Game.HUD.Stats;
using Uniject.Interface;

namespace Planet.Controller.Game.HUD.Stats {
    /// <inheritdoc cref="IStatsController" />
    public abstract class StatsController : ViewController, IStatsController {

        /// <summary>
        /// Reference to the view.
        /// </summary>
        private IStatsViewBase _view;

        /// <inheritdoc />
        public int CurrentValue {
            // Reads the value from the view, so this depends on Release not having set _view to
            // null.
            get { return _view.CurrentValue; }
        }

        /// <summary>
        /// Uses the base View property cast to IStatsViewBase, not _view, so it does not depend on
        /// that field.
        /// </summary>
        public UIWidget Widget { get { return ((IStatsViewBase)View).Widget;  } }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="view">View.</param>
        protected StatsController(IStatsViewBase view) : base(view) {
            _view = view;
        }

        /// <inheritdoc />
        public void SetScale(int freeSize) {
            _view.SetScale(freeSize);
        }

        /// <inheritdoc />
        public void SetValue(int value) {
            _view.SetValue(value);
        }

        /// <inheritdoc />
        public override IList<IReleasable> Release() {
            var releasables = base.Release();
            releasables.Add(_view);
            // Cleared after the view has been handed over in the releasables list, so that this
            // controller no longer holds it.
            _view = null;
            return releasables;
        }
    }
}
