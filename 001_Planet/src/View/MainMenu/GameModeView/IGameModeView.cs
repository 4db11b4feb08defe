/*
 * Declares an interactable game mode view that raises ButtonClicked with a GameModeButtonType.
 */
using Planet.Enums.View;
using UnityEngine;
using System;
using Uniject;
using Planet.View.Game.Windows;

namespace Planet.View.MainMenu.GameModeView
{
	public interface IGameModeView : IInteractableView
	{
		event Action<GameModeButtonType> ButtonClicked;
    }
}
