/*
 * Dialog-window contract whose Show takes a death message and a chunk position.
 */
namespace Planet.Controller.Game.Survival
{
    using Shared.Windows.DialogWindow;
    using Tools.Map;

    public interface IDieWindowController : IDialogWindowController
    {
        void Show(string deathMessage, Vector2i chunkPosition);
    }
}
