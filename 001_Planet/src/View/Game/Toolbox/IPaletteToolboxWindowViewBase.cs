/*
 * Adds tool button click and long-press events to the toolbox view base.
 */
using System;
using Planet.View.Shared.ToolButton;

namespace Planet.View.Game.Toolbox
{
	public interface IPaletteToolboxWindowViewBase : IToolboxViewBase
    {
        event Action<IToolButton> ToolButtonClicked;
        event Action<IToolButton> ToolButtonLongPressed;
    }
}
