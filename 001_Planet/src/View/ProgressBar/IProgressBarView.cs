/*
 * Extends the slider view with an integer progress setter and a back button toggle.
 */
using Planet.Model;
using Uniject;
using UnityEngine;
using Planet.View.Game.Windows;

namespace Planet.View.ProgressBar
{
	public interface IProgressBarView : ISliderView
	{
		void SetProgress(int value);
        void EnableBackButton (bool value);
    }
}
