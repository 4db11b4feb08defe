/*
 * Declares the position info widget, which is updated with a cardinal direction and chunk
 * position, local and world integer positions, HUD color and an offset.
 */
using Planet.Enums;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Controller.Game.HUD.PositionInfo
{
  public interface IPositionInfoController : IWidgetController
  {
    void SetOffset(int offset);

    void Update(CardinalDirections direction, Vector2i chunkPosition);
    
    void UpdateHudColors(Color hudColor);

    void UpdateLocalAndWorldPosition(Vector3i localPosition, Vector3i worldPosition);
  }
}
