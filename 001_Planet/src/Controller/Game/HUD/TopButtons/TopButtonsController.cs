using System;
using System.Collections.Generic;
using Planet.Enums.View;
using Planet.Tools.Extensions;
using Planet.View.Factory;
using Planet.View.Game.HUD.TopButtons;
using Planet.View.Shared.DropDown.DropDownItem;
using Uniject;
using Uniject.Interface;
using UnityEngine;

namespace Planet.Controller.Game.HUD.TopButtons
{
    /// <summary>
    /// Base of the HUD's top button bars: passes the view's clicks on, fills the chat drop-down
    /// from the item pool and forwards layout and colour changes to the view.
    /// </summary>
    public abstract class TopButtonsController : ViewController, ITopButtonsController
    {
        /// <summary>
        /// Entries after the show/hide toggle, in the order the drop-down lists them.
        /// </summary>
        private static readonly ChatButtonType[] ChatDropDownEntries =
        {
            ChatButtonType.Clear,
            ChatButtonType.Filter,
            ChatButtonType.Friendship
        };

        private ITopButtonsView _view;
        private readonly IPoolableFactory<IChatButtonTypeDropDownItem> _dropDownItemFactory;

        protected TopButtonsController(ITopButtonsView view,
            IPoolableFactory<IChatButtonTypeDropDownItem> dropDownItemFactory) : base(view)
        {
            _view = view;
            _dropDownItemFactory = dropDownItemFactory;

            _view.ButtonClick += ViewOnButtonClick;
            _view.DropDownItemClicked += ViewOnDropDownItemClicked;
            _view.DropDownStateChange += ViewOnDropDownStateChange;
            _view.Ready += ViewOnReady;
        }

        public event Action<TopButtonsButtonType> ButtonClick;

        public event Action<ChatButtonType> DropDownItemClicked;

        public event Action<bool> DropDownStateChanged;

        public event Action Ready;

        public UISprite ChatButtonsBackground
        {
            get { return _view.ChatButtonsBackground; }
        }

        public List<Rect> DeadAreas
        {
            get { return _view.DeadAreas; }
        }

        public Transform MenuButtonsBackground
        {
            get { return _view.MenuButtonsBackground; }
        }

        public Transform HelpButtonsBackground
        {
            get { return _view.HelpButtonsBackground; }
        }

        public Transform StoreButtonsBackground
        {
            get { return _view.StoreButtonsBackground; }
        }

        public override IList<IReleasable> Release()
        {
            ButtonClick = null;
            DropDownItemClicked = null;
            DropDownStateChanged = null;
            Ready = null;

            _view.ButtonClick -= ViewOnButtonClick;
            _view.DropDownItemClicked -= ViewOnDropDownItemClicked;
            _view.DropDownStateChange -= ViewOnDropDownStateChange;
            _view.Ready -= ViewOnReady;

            var releasables = base.Release();
            releasables.Add(_view);
            // The pooled drop-down items go with their factory.
            releasables.Add(_dropDownItemFactory);
            _view = null;
            return releasables;
        }

        public void SetOffset(int offset)
        {
            _view.SetOffset(offset);
        }

        public void SetParentalControl(bool enable)
        {
            _view.SetParentalControl(enable);
        }

        /// <summary>
        /// The bar is drawn at the scale the HUD uses for its buttons.
        /// </summary>
        public void SetScale(float scale)
        {
            ((ITestableComponent)_view).SetLocalScale(scale);
        }

        public void SetToggleChatButtonIconZRotation(float z)
        {
            _view.SetToggleChatButtonIconZRotation(z);
        }

        public void ShowFriendshipNotification()
        {
            _view.ShowFriendshipNotification(true);
        }

        /// <summary>
        /// Rebuilds the drop-down: the given show or hide entry first, then clear, filter and
        /// friendship. Items of the previous list go back to the pool first.
        /// </summary>
        public void UpdateChatDropDown(ChatButtonType chatButtonType)
        {
            _dropDownItemFactory.PutAll();

            var items = new List<IDropDownItem<ChatButtonType>>(ChatDropDownEntries.Length + 1);
            items.Add(CreateDropDownItem(chatButtonType));
            foreach (var entry in ChatDropDownEntries)
            {
                items.Add(CreateDropDownItem(entry));
            }

            _view.SetDropDownListItems(items);
        }

        public void UpdateHudColors(Color color)
        {
            _view.UpdateHudColors(color);
        }

        private IDropDownItem<ChatButtonType> CreateDropDownItem(ChatButtonType chatButtonType)
        {
            var item = _dropDownItemFactory.Create();
            // The entry's name is also its icon's sprite name.
            item.Initialize(_view.DropDownTransform, chatButtonType, chatButtonType.ToString());
            return item;
        }

        private void ViewOnButtonClick(TopButtonsButtonType buttonType)
        {
            var handler = ButtonClick;
            if (handler != null) handler(buttonType);
        }

        private void ViewOnDropDownItemClicked(ChatButtonType chatButtonType)
        {
            var handler = DropDownItemClicked;
            if (handler != null) handler(chatButtonType);
        }

        private void ViewOnDropDownStateChange(bool state)
        {
            var handler = DropDownStateChanged;
            if (handler != null) handler(state);
        }

        private void ViewOnReady()
        {
            var handler = Ready;
            if (handler != null) handler();
        }
    }
}
