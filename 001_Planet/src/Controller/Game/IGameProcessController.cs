/*
 * Declares map entry: JoinMap takes an optional chunk position and restores the last position by
 * default. RejoinMap requires player info, chunk positions and a tick.
 */
using System.Collections.Generic;
using Planet.Tools.Map;
using Uniject.Interface;
using protocol;

namespace Planet.Controller.Game
{
  public interface IGameProcessController : IReleasable
  {
    void JoinMap(
      Vector2i? position = null,
      bool restoreLastPosition = true);

    void RejoinMap(pPlayerInfo playerInfo, List<pChunkPosition> pChunkPositions, long tick);
  }
}
