/*
 * Offsettable game menu view. Initialize takes whether to show the chunk list button, and
 * ButtonClicked reports the GameMenuButtonType pressed.
 */
using System;
using Planet.Enums.View;
using Uniject;
using Uniject.Interface;
using Planet.View.Shared;

namespace Planet.View.Game.GameMenu
{
    public interface IGameMenuView : IOffsettableView
    {
        event    Action<GameMenuButtonType>   ButtonClicked;

        void     Initialize(bool showChunkListButton);
    }
}
