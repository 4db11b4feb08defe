/*
 * Position info controller that also reacts to clicks on the position bar. Each click logs an
 * analytics event and then raises PositionBarClick.
 */
using System;
using System.Collections.Generic;
using Planet.View.Game.HUD.Position;
using Uniject.Interface;

namespace Planet.Controller.Game.HUD.PositionInfo {
    /// <inheritdoc cref="ICreativePositionInfoController" />
    internal class CreativePositionInfoController : PositionInfoController, ICreativePositionInfoController {
        /// <summary>
        /// Cleared in Release so that no handlers stay attached after the widget is released.
        /// </summary>
        public event Action PositionBarClick;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="view">View.</param>
        public CreativePositionInfoController(ICreativePositionInfoView view) : base(view) {
            view.PositionBarClicked += OnPositionBarClick;
        }

        /// <inheritdoc />
        public override IList<IReleasable> Release() {
            PositionBarClick = null;
            return base.Release();
        }

        /// <summary>
        /// Position is clicked.
        /// </summary>
        private void OnPositionBarClick() {
            // Logged under category "PositionInfoView" with a single click=PositionBar parameter,
            // before any handler runs.
            var category = "PositionInfoView";
            var parameters = new Dictionary<string, string> { { "click", "PositionBar" }, };
            AnalyticsWrapper.LogEventWithParameters(category, parameters);

            PositionBarClick?.Invoke();
        }
    }
}
