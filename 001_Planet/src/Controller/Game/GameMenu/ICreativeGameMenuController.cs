/*
 * Extends the game menu controller with one extra call that disables chunk renting.
 */
namespace Planet.Controller.Game.GameMenu
{
  public interface ICreativeGameMenuController : IGameMenuController
  {
    void DisableChunkRent();
  }
}
