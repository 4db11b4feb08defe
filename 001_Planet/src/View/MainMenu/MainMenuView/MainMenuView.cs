/*
 * A main menu view that links each button to its type, raises ButtonClicked with that type, and
 * keeps the nickname, coins, friendship mark and language drop-down up to date. The constructor
 * builds the button table once. UpdateLocalization and the click hooks both walk this table, so a
 * button left out of it gets neither a text nor an event. Initialize hands earlier language items
 * back to the factory before making new ones. Show refreshes the account info each time, and
 * Release clears both events and adds the item factory to the base's releasables.
 */
using System;
using System.Collections.Generic;
using Planet.Ads;
using Planet.Enums.LangResources;
using Planet.Enums.View;
using Planet.Model.Options;
using Planet.Tools;
using Planet.Tools.NGUIExtensions;
using Planet.View.Factory;
using Planet.View.Shared.DropDown;
using Planet.View.Shared.DropDown.DropDownItem;
using Planet.View.UIRootInheritor;
using UnityEngine;
using Uniject;
using Uniject.Impl;
using Uniject.Interface;

namespace Planet.View.MainMenu.MainMenuView
{
    /// <summary>
    /// The main menu: a button for each of its choices (each click raises ButtonClicked with the
    /// button's type), the player's nickname and coins, a mark on the friendship button for news
    /// from friends, and a language drop-down whose choice is raised as LocalizationChanged.
    /// </summary>
    internal class MainMenuView : OffsettableView, IMainMenuView
    {
        /// <summary>
        /// The LangTable section for the button texts, looked up by each button type's name.
        /// </summary>
        private const string TextSection = "MainMenu";

        [Specify]
        private UIWidget _widget;
        [Specify("Buttons")]
        private UIWidget _buttonsWidget;
        [Specify("Buttons/Play")]
        private UIButtonAdv _playButton;
        [Specify("Buttons/Options")]
        private UIButtonAdv _optionsButton;
        [Specify("Buttons/Help")]
        private UIButtonAdv _helpButton;
        [Specify("Buttons/ControlsHelp")]
        private UIButtonAdv _controlsHelpButton;
        [Specify("Buttons/Comics")]
        private UIButtonAdv _comicsButton;
        [Specify("Buttons/RateUs")]
        private UIButtonAdv _rateUsButton;
        [Specify("Buttons/Invite")]
        private UIButtonAdv _inviteButton;
        [Specify("Buttons/Videos")]
        private UIButtonAdv _videosButton;
        [Specify("Buttons/Store")]
        private UIButtonAdv _storeButton;
        [Specify("Buttons/Skin")]
        private UIButtonAdv _skinButton;
        [Specify("Buttons/Friendship")]
        private UIButtonAdv _friendshipButton;
        [Specify("Buttons/Friendship/Notification")]
        private UISprite _friendshipNotification;
        [Specify("Buttons/ChangeServer")]
        private UIButtonAdv _changeServerButton;
        [Specify("Buttons/LogOut")]
        private UIButtonAdv _logOutButton;
        [Specify("Info/Nickname")]
        private UILabel _nickname;
        [Specify("Info/Coins")]
        private UILabel _coins;
        [Specify("Language")]
        private DropDown<SystemLanguage> _languageDropDown;

        /// <summary>
        /// Read anew on each UpdateInfo, so the labels show the account as it is at that moment.
        /// </summary>
        private readonly IAccount _account;
        /// <summary>
        /// Makes the language drop-down's items, and is released along with the view.
        /// </summary>
        private readonly IPoolableFactory<IFilterChatItem> _languageItemFactory;
        /// <summary>
        /// The single table that links button types to buttons; text and click hooks both come from
        /// it.
        /// </summary>
        private readonly Dictionary<MainMenuButtonType, UIButtonAdv> _buttons;

        public MainMenuView([Resource("Prefabs/View/MainMenu/MainMenu", ScenePath = "UI Root/MainMenu")] TestableGameObject obj,
            IUIRootInheritor rootInheritor, IAccount account, IPoolableFactory<IFilterChatItem> languageItemFactory)
            : base(obj)
        {
            _account = account;
            _languageItemFactory = languageItemFactory;

            _buttons = new Dictionary<MainMenuButtonType, UIButtonAdv>
            {
                { MainMenuButtonType.Play, _playButton },
                { MainMenuButtonType.Options, _optionsButton },
                { MainMenuButtonType.Help, _helpButton },
                { MainMenuButtonType.ControlsHelp, _controlsHelpButton },
                { MainMenuButtonType.Comics, _comicsButton },
                { MainMenuButtonType.RateUs, _rateUsButton },
                { MainMenuButtonType.Invite, _inviteButton },
                { MainMenuButtonType.Videos, _videosButton },
                { MainMenuButtonType.Store, _storeButton },
                { MainMenuButtonType.Skin, _skinButton },
                { MainMenuButtonType.Friendship, _friendshipButton },
                { MainMenuButtonType.ChangeServer, _changeServerButton },
                { MainMenuButtonType.LogOut, _logOutButton }
            };
            foreach (var button in _buttons)
            {
                // Each handler keeps its own copy of the type.
                var buttonType = button.Key;
                button.Value.Clicked += () => OnButtonClicked(buttonType);
            }

            _languageDropDown.Clicked += LanguageDropDownOnClicked;
            // The mark starts hidden; only ShowFriendshipButtonNotification turns it on.
            _friendshipNotification.enabled = false;
            _widget.SetAnchor(rootInheritor.Transform);
        }

        public event Action<MainMenuButtonType> ButtonClicked;
        public event Action<string> LocalizationChanged;

        public void Initialize(IList<SystemLanguage> supportedLocalizations, SystemLanguage current)
        {
            // Earlier items go back to the factory first; then one item is made for each supported
            // language, in the given order.
            _languageItemFactory.PutAll();
            var items = new List<IDropDownItem<SystemLanguage>>();
            foreach (var language in supportedLocalizations)
            {
                var item = _languageItemFactory.Create();
                // Each item shows the language's enum name and the second part of its country code
                // pair, the same values ShowLanguage puts on the button.
                item.Initialize(_languageDropDown.ItemsTransform, language, language.ToString(), language.ToCountryCode().Second);
                items.Add(item);
            }

            // The list opens above the button, unlike the map window's, which opens below.
            _languageDropDown.Initialize(items, UIPopupList.Position.Above);
            // The current language is shown without raising LocalizationChanged; only a click
            // raises it.
            ShowLanguage(current);
        }

        /// <summary>
        /// Shows the player's nickname and coins as the account holds them.
        /// </summary>
        public void UpdateInfo()
        {
            // A null name shows as empty text; the coins are shown by ToString.
            _nickname.text = _account.PlayerName ?? string.Empty;
            _coins.text = _account.Coins.ToString();
        }

        /// <summary>
        /// The mark stays until the friendship button is clicked.
        /// </summary>
        public void ShowFriendshipButtonNotification()
        {
            _friendshipNotification.enabled = true;
        }

        public override void Show()
        {
            // The info is refreshed before the base shows the view, so each showing matches the
            // account at that time.
            UpdateInfo();
            base.Show();
        }

        public override void Close()
        {
            // The drop-down is closed along with the view.
            _languageDropDown.Close();
            base.Close();
        }

        public override IList<IReleasable> Release()
        {
            // Clearing both events drops every subscriber before the base releases the rest.
            ButtonClicked = null;
            LocalizationChanged = null;
            var releasables = base.Release();
            // The factory is added to the base's list, so whoever releases the view releases the
            // factory too.
            releasables.Add(_languageItemFactory);
            return releasables;
        }

        /// <summary>
        /// A banner moves the button column away from its side.
        /// </summary>
        protected override List<OriginalAnchor> GetOriginalAnchors(AdsManager.OffsetDirection offsetDirection)
        {
            // The direction is not read: the button column is the only anchor, whichever side the
            // banner is on.
            return new List<OriginalAnchor> { new OriginalAnchor(_buttonsWidget, false) };
        }

        protected override void UpdateLocalization()
        {
            foreach (var button in _buttons)
            {
                // Keys are the enum names, so MainMenuButtonType.RateUs looks up "RateUs" in the
                // MainMenu section.
                button.Value.Text = LangTable.Get(button.Key.ToString(), TextSection);
            }
        }

        private void LanguageDropDownOnClicked(SystemLanguage language)
        {
            // The button is updated before the event, and the language goes out as its enum name,
            // so SystemLanguage.German is sent as "German".
            ShowLanguage(language);
            var handler = LocalizationChanged;
            if (handler != null)
            {
                handler(language.ToString());
            }
        }

        /// <summary>
        /// The drop-down's button shows the language with its country's flag.
        /// </summary>
        private void ShowLanguage(SystemLanguage language)
        {
            _languageDropDown.Update(language, language.ToCountryCode().Second, language.ToString());
        }

        private void OnButtonClicked(MainMenuButtonType buttonType)
        {
            if (buttonType == MainMenuButtonType.Friendship)
            {
                // The mark is cleared before the event is raised, so a handler that shows it again
                // leaves it on.
                _friendshipNotification.enabled = false;
            }

            var handler = ButtonClicked;
            if (handler != null)
            {
                handler(buttonType);
            }
        }
    }
}
