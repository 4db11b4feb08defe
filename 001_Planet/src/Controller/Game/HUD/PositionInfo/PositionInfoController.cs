/*
 * Shared base for the position info HUD controllers. Every call is forwarded to the view; the only
 * change is to the offset value, which is adjusted before it is passed on.
 */
using Planet.Enums;
using Planet.Tools.Map;
using Planet.View.Game.HUD.Position;
using UnityEngine;
using Uniject.Interface;

namespace Planet.Controller.Game.HUD.PositionInfo {
    internal abstract class PositionInfoController : WidgetController, IPositionInfoController {

        /// <summary>
        /// Reference to the view.
        /// </summary>
        private readonly IPositionInfoView _view;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="view">View.</param>
        protected PositionInfoController(IPositionInfoView view) : base(view) {
            _view = view;
        }

        /// <inheritdoc />
        public void SetOffset(int offset) {
            // Positive offsets are raised by one before they reach the view, while zero and
            // negative offsets pass through unchanged. For example, 3 becomes 4, 0 stays 0 and -2
            // stays -2.
            if (offset > 0) {
                offset++;
            }
            _view.SetOffset(offset);
        }

        /// <inheritdoc />
        public void Update(CardinalDirections direction, Vector2i chunkPosition) {
            _view.Update(direction, chunkPosition);
        }

        /// <inheritdoc />
        public void UpdateHudColors(Color hudColor) {
            _view.UpdateHudColors(hudColor);
        }

        /// <inheritdoc />
        public void UpdateLocalAndWorldPosition(Vector3i localPosition, Vector3i worldPosition) {
            _view.UpdateLocalAndWorldPosition(localPosition, worldPosition);
        }
    }
}
