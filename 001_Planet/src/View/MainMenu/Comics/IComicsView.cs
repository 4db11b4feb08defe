/*
 * Extends the slider view with a setter for the count label text.
 */
using Planet.View.ProgressBar;
using Planet.View.Game.Windows;

namespace Planet.View.MainMenu.Comics
{
	interface IComicsView : ISliderView
    {
        void SetCountLabelText(string text);
    }
}
