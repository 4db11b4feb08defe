/*
 * Extends the HUD contract with chunk renting, teleporting and map features. Rent actions go out
 * through events that carry chunk positions as Vector2i: a count plus a list for rent clicks, a
 * list for removals, and a position plus a title for renamed chunks. The HUD in turn is told about
 * successful rents, chunk rentability and TTL text. ChunkRentEnabled is settable.
 */
using System;
using System.Collections.Generic;
using Planet.Enums.View;
using Planet.Model.Map;
using Planet.Tools.Map;
using Planet.View.Shared.ToolButton;

namespace Planet.Controller.Game.HUD
{
  public interface ICreativeHUDController : IHUDController
  {
    event Action<bool> HighlightChunkClicked;

    event Action<List<Vector2i>> RemoveChunkRent;

    event Action RentChunkDisplayed;

    event Action<int, List<Vector2i>> RentChunksClicked;

    event Action<Vector2i, string> RentedChunkTitleChanged;

    event Action TeleportToSpawn;

    event Action<Vector2i> TeleportToChunk;

    bool ChunkRentEnabled { get; set; }

    void EnableManualHighlighting(bool enable);

    void ProcessRentChunkSucceededEvent();

    void RefreshChunkRentability(IChunk chunk);

    void ShowRentChunkWindow(bool restoreSelectedChunks = false);

    void ToggleFlyIndicator();

    void UpdateMyChunksDropDown(RentedChunksHighlightStatus rentedChunksHighlightStatus);

    /// <summary>
    /// rentStatus defaults to AvailableForRent, matching the TTL widget's UpdateTTLInfo.
    /// </summary>
    void UpdateTTLInfo(string ttl, ChunkRentStatus rentStatus = ChunkRentStatus.AvailableForRent);

    void ShowMapWindow();

    void DeselectHotbarButton(IToolButton button);
  }
}
