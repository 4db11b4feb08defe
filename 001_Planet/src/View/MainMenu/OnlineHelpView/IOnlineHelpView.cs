/*
 * Declares an offsettable online help view that raises HelpType clicks and is initialized with a
 * type and a button count.
 */
using System;
using Planet.Enums.View;
using Planet.View.Game.Windows;

namespace Planet.View.MainMenu.OnlineHelpView
{
	public interface IOnlineHelpView : IOffsettableView
	{
		event Action<HelpType> ButtonClicked;

        void Initialize(HelpType type, int buttonsActionsCount);
	}
}
