/*
 * Declares how screen input becomes block actions: building, digging, eating, bow charging and
 * firing, throwing, highlighting and rent status checks. Positional calls take a 2D finger
 * position. Build, TryRemoveBlock and GetChunkRentStatus return a ProcessBlockResult. Digging and
 * eating are split into start and stop calls, and the controller exposes events when digging
 * starts or finishes and when an entity block is opened.
 */
using System;
using Planet.Model.Map.Block;
using Planet.Service.UserInput;
using Planet.Tools.Map;
using Uniject.Interface;
using UnityEngine;

namespace Planet.Controller.Game
{
  public interface IBlockInteractionController : IReleasable
  {
    event Action<float> DigFinished;

    event Action DigStarted;

    event Action<Block, Vector3i> OpenEntity;

    event Action<bool> Selected;

    /// <summary>
    /// Build returns a ProcessBlockResult, so callers branch on the outcome rather than on a bool.
    /// </summary>
    ProcessBlockResult Build(Vector2 fingerPosition);

    void DigStart(Vector2 fingerPosition);

    void DigStop();

    void EatingStart(float eatTime);

    void EatingStop();

    ProcessBlockResult GetChunkRentStatus(Vector2 fingerPosition);

    void HighlightBlock(bool state, Vector2 fingerPosition);

    void StartChargingBow();

    ProcessBlockResult TryRemoveBlock(
      Vector2 fingerPosition,
      DigEventArgs digEventArgs);

    void TryToEatFood(DigEventArgs eatEventArgs);

    void TryToLaunchArrow();
    
    void TryToThrowItem();
    
    void UpdateBlockSfxMaterial(Material material);
  }

  /// <summary>
  /// Separates plain success from success inside the player's own chunk. It also separates two
  /// spawn zone outcomes, a rented chunk and failure.
  /// </summary>
  public enum ProcessBlockResult
  {
    Success,
    SpawnZone,
    SpawnZoneWithBlock,
    Failed,
    RentedChunk,
    SuccessInMyChunk
  }

  public enum ProcessUseBlockResult
  {
    Success,
    RentChunk,
    Failed
  }
}
