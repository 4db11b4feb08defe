/*
 * Declares the main menu view contract: button click and localization change events, an info
 * update, a friendship button notification, and initialization from the supported languages and
 * the current one.
 */
using System;
using System.Collections.Generic;
using Planet.Model;
using Planet.Tools;
using Planet.View.Game.Windows;
using Planet.View.MainMenu.MapSelect.MapSelectItem;
using UnityEngine.UI;
using UnityEngine;
using Uniject;
using protocol;
using Planet.View.Game.HUD;
using Planet.Enums;
using Planet.Annotation;
using Planet.Enums.View;

namespace Planet.View.MainMenu.MainMenuView
{
	public interface IMainMenuView : IOffsettableView
    {
        event Action<MainMenuButtonType> ButtonClicked;
        /// <summary>
        /// Carries a string, although Initialize works with SystemLanguage values.
        /// </summary>
        event Action<string> LocalizationChanged;

        void UpdateInfo();
        void Initialize(IList<SystemLanguage> supportedLocalizations, SystemLanguage current);
        void ShowFriendshipButtonNotification();
    }
}
