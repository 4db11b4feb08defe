using Planet.View.Shared.Windows.DialogWindow;

namespace Planet.View.Game.Survival
{
    /// <summary>
    /// Death dialog: the death message with respawn and quit buttons.
    /// </summary>
    public interface IDieWindowView : IDialogWindowView
    {
    }
}
