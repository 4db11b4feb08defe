/*
 * Declares an offsettable controls help view with background toggles and item setup that takes an
 * inGame flag.
 */
using Planet.View.Game.Windows;

namespace Planet.View.MainMenu.ControlsHelpView
{
	public interface IControlsHelpView : IOffsettableView
	{
        void DisableBackground();
        void EnableBackground();
        void InitializeControlsHelpItem(bool inGame);
    }
}
