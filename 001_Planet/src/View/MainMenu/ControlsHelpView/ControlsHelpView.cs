using System.Collections.Generic;
using Planet.Ads;
using Planet.Enums.LangResources;
using Planet.Tools.NGUIExtensions;
using Planet.View.UIRootInheritor;
using UnityEngine;
using Uniject;
using Uniject.Impl;

namespace Planet.View.MainMenu.ControlsHelpView
{
    /// <summary>
    /// The controls help: the menu's items tell how the game is controlled, the game's items show
    /// the same over the running game. The back button goes the way of Escape.
    /// </summary>
    internal class ControlsHelpView : OffsettableView, IControlsHelpView
    {
        private const string TextSection = "ControlsHelp";

        /// <summary>
        /// The help items, by the name of their object under each layout.
        /// </summary>
        private static readonly string[] ItemNames = { "Move", "Look", "Jump", "Dig", "PutBlock", "Hotbar", "Inventory", "Chat", "GameMenu" };

        [Specify]
        private UIWidget _widget;
        [Specify("Background")]
        private UISprite _background;
        [Specify("BackButton")]
        private UIButtonAdv _backButton;
        [Specify("Title/Label")]
        private UILabel _title;
        [Specify("Items")]
        private UIWidget _itemsWidget;
        [Specify("Items/Menu")]
        private GameObject _menuItems;
        [Specify("Items/Game")]
        private GameObject _gameItems;

        private GameObject _shownItems;

        public ControlsHelpView([Resource("Prefabs/View/MainMenu/ControlsHelp", ScenePath = "UI Root/MainMenu")] TestableGameObject obj,
            IUIRootInheritor rootInheritor)
            : base(obj)
        {
            _backButton.Clicked += OnEscapePressed;
            _widget.SetAnchor(rootInheritor.Transform);
            InitializeControlsHelpItem(false);
        }

        public void DisableBackground()
        {
            _background.enabled = false;
        }

        public void EnableBackground()
        {
            _background.enabled = true;
        }

        /// <summary>
        /// Shows the items of the game's layout or of the menu's and gives them their texts.
        /// </summary>
        public void InitializeControlsHelpItem(bool inGame)
        {
            _menuItems.SetActive(!inGame);
            _gameItems.SetActive(inGame);
            _shownItems = inGame ? _gameItems : _menuItems;
            UpdateLocalization();
        }

        protected override List<OriginalAnchor> GetOriginalAnchors(AdsManager.OffsetDirection offsetDirection)
        {
            return new List<OriginalAnchor> { new OriginalAnchor(_itemsWidget, false) };
        }

        protected override void UpdateLocalization()
        {
            _title.text = LangTable.Get("ControlsHelp", TextSection);
            if (_shownItems == null)
            {
                return;
            }

            foreach (var itemName in ItemNames)
            {
                var item = _shownItems.transform.Find(itemName);
                if (item == null)
                {
                    item = new GameObject(itemName).transform;
                    item.SetParent(_shownItems.transform, false);
                }

                var label = item.GetComponent<UILabel>() ?? item.gameObject.AddComponent<UILabel>();
                label.text = LangTable.Get(itemName, TextSection);
            }
        }
    }
}
