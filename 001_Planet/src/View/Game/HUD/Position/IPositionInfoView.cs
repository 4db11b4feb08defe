/*
 * Declares the position info view contract, a widget view whose methods take a direction, chunk
 * coordinates, a HUD color and integer positions.
 */
using Planet.Enums;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.View.Game.HUD.Position
{
    public interface IPositionInfoView : IWidgetView
    {
        void SetOffset(int pixels);
        void Update(CardinalDirections direction, Vector2i chunkPosition);
        void UpdateHudColors(Color hudColor);
        void UpdateLocalAndWorldPosition(Vector3i localPosition, Vector3i worldPosition);
    }
}
