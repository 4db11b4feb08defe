/*
 * Shows the main-menu game mode choice, with Creative and Survival buttons, their descriptions, a
 * title and a Back button. The constructor wires each mode button to raise ButtonClicked with its
 * GameModeButtonType, routes Back through the inherited escape handling, and anchors the root
 * widget to the UI root. Release clears ButtonClicked before the base release.
 */
using System;
using System.Collections.Generic;
using Ninject;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Tools.NGUIExtensions;
using Planet.View.UIRootInheritor;
using UnityEngine;
using Uniject;
using Uniject.Impl;
using Uniject.Interface;

namespace Planet.View.MainMenu.GameModeView
{
    public class GameModeView : InteractableView, IGameModeView
    {
        [Specify]
        private UIWidget _widget;
        [Specify("BackButton")]
        private UIButtonAdv _backButton;
        [Specify("Creative")]
        private UIButtonAdv _creativeButton;
        [Specify("Creative/Description/Label")]
        private UILabel _creativeDescription;
        [Specify("Creative/Label")]
        private UILabel _creativeLabel;
        [Specify("Survival")]
        private UIButtonAdv _survivalButton;
        [Specify("Survival/Description/Label")]
        private UILabel _survivalDescription;
        [Specify("Survival/Label")]
        private UILabel _survivalLabel;
        [Specify("Title/Label")]
        private UILabel _title;

        public GameModeView([Resource("Prefabs/View/MainMenu/GameMode", ScenePath = "UI Root/MainMenu")] TestableGameObject obj,
            IUIRootInheritor rootInheritor)
            : base(obj) {
            // Each lambda captures its own mode, so both buttons feed one handler that reports
            // which mode was picked.
            _creativeButton.Clicked += () => OnButtonClicked(GameModeButtonType.Creative);
            _survivalButton.Clicked += () => OnButtonClicked(GameModeButtonType.Survival);
            // Back shares the Escape path, so pressing Escape and clicking Back both raise
            // EscapePressed.
            _backButton.Clicked     += OnEscapePressed;
            _widget.SetAnchor(rootInheritor.Transform);
        }

        public event Action<GameModeButtonType> ButtonClicked;

        /// <summary>
        /// Fills all five labels from the current LangResources strings.
        /// </summary>
        protected override void UpdateLocalization() {
            _creativeLabel.text          = LangResources.Common.CreativeMode;
            _survivalLabel.text          = LangResources.Common.SurvivalMode;
            _title.text                  = LangResources.Common.GameMode;
            _creativeDescription.text    = LangResources.Messages.CreativeModeDescription;
            _survivalDescription.text    = LangResources.Messages.SurvivalModeDescription;
        }
   
        private void OnButtonClicked(GameModeButtonType buttonType) {
            // With no subscriber the click is ignored.
            if (ButtonClicked != null)
                ButtonClicked(buttonType);
        }
        public override IList<IReleasable> Release() {
            // Dropping every subscriber keeps a released view from calling back into its former
            // listeners.
            ButtonClicked = null;
            return base.Release();

        }
    }
}
