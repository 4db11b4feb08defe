/*
 * Declares the chunk TTL widget. It shows TTL text with a rent status that defaults to
 * AvailableForRent and updates the rented chunks dropdown. It exposes events for dropdown item
 * clicks and for a bool state change of the dropdown.
 */
using Planet.Enums.View;

namespace Planet.Controller.Game.HUD.TTL
{
  public interface ITTLController : IWidgetController
  {
    event System.Action<RentChunkButtonType> DropDownItemClicked;

    event System.Action<bool> DropDownStateChange;

    void EnableManualHighlighting(bool enable);

    void Initialize(bool rentEnabled);

    void SetOffset(int offset);
    
    void UpdateHudColors(UnityEngine.Color color);

    void UpdateMyChunksDropDown(RentedChunksHighlightStatus rentedChunksHighlightStatus);

    void UpdateTTLInfo(string ttl, ChunkRentStatus rentStatus = ChunkRentStatus.AvailableForRent);
  }
}
