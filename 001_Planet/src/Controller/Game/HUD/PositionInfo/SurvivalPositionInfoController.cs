using Planet.View.Game.HUD.Position;

namespace Planet.Controller.Game.HUD.PositionInfo {
    /// <inheritdoc cref="ISurvivalPositionInfoController" />
    internal class SurvivalPositionInfoController : PositionInfoController, ISurvivalPositionInfoController {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="view">View.</param>
        public SurvivalPositionInfoController(ISurvivalPositionInfoView view) : base(view) {
        }
    }
}
