/*
 * Game menu view that adds only DisableChunkRent to IGameMenuView.
 */
namespace Planet.View.Game.GameMenu
{
    public interface ICreativeGameMenuView : IGameMenuView
    {
        void    DisableChunkRent();
    }
}
