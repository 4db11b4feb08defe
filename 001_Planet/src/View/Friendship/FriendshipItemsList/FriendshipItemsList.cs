/*
 * Shows the list of users on the friendship screen, with a spinner while loading and a message
 * when the list is empty. Alongside the rows from the base list it keeps a map from user id to
 * row, kept in the same order, so rows can be found, selected or notified by id. Rows put back
 * from the front or the back are trimmed from the map too. A row click is passed up with its
 * UserInfo through the Clicked event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Planet.Enums;
using Planet.Model.View.Friendship;
using Planet.Tools;
using Planet.View.Factory.FriendshipListItemFactory;
using Planet.View.FriendshipListItem.Friendship;
using Planet.View.Game.Windows.ListWindows.ItemsList;
using Planet.View.Shared.SpinnerView;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Friendship.FriendshipItemsList
{
    internal class FriendshipItemsList : ItemsList<IFriendshipListItem, IFriendshipItemsListViewModel>, IFriendshipItemsList
    {
        [Specify("Label")]
        private UILabel _label;

        [Specify("Spinner")]
        private ISpinner _spinner;

        /// <summary>
        /// Enumeration order must match the row order, because PutFirst and PutLast trim this map
        /// with Skip and Take.
        /// </summary>
        private Dictionary<long, IFriendshipListItem> _items = new Dictionary<long, IFriendshipListItem>();

        public FriendshipItemsList(TestableGameObject obj, IFriendshipListItemFactory listItemFactory) : base(obj, listItemFactory)
        {
            // The spinner runs only between Clear and the next Initialize.
            _spinner.Stop();
        }

        public event Action<UserInfo, FriendshipAction> Clicked;

        public void Clear()
        {
            PutAll();

            _spinner.Start();
            _label.text = null;
        }

        public IFriendshipListItem GetItemByUserId(long userId)
        {
            // An unknown id gives null, so ShowUserNotification then does nothing.
            return _items.ContainsKey(userId) ? _items[userId] : null;
        }

        public void SelectUser(long userId)
        {
            foreach (var item in _items)
            {
                // Selects the matching row and deselects every other one; an unknown id deselects
                // all.
                item.Value.Select(item.Key == userId);
            }
        }

        public void ShowUserNotification(long userId)
        {
            var item = GetItemByUserId(userId);
            item?.ShowNotification();
        }

        public override void Initialize(IFriendshipItemsListViewModel itemsListViewModel, bool resetPosition = true)
        {
            base.Initialize(itemsListViewModel, resetPosition);

            if (itemsListViewModel.Items.Count == 0)
            {
                // An empty result shows a not-found text when the filter has the Search flag,
                // otherwise the no-users text.
                _label.text = itemsListViewModel.Filter.HasFlag(FriendshipFilter.Search) ? LangResources.Friendship.UsersNotFound : LangResources.Friendship.NoUsers;
            }
            else
            {
                _label.text = string.Empty;
            }

            _spinner.Stop();
        }

        public override void PutAll()
        {
            // The map is emptied along with the pooled rows so that ids never point at returned
            // rows.
            _items.Clear();
            base.PutAll();
        }

        private void ListItemOnClicked(IFriendshipListItem friendshipListItem, FriendshipAction friendshipAction)
        {
            OnClicked(friendshipListItem.GetValue<UserInfo>(), friendshipAction);
        }

        protected override IFriendshipListItem CreateItem(Couple<string, object> item, bool putToTop)
        {
            var listItem = base.CreateItem(item, putToTop);
            // A duplicate user id throws; the value must be a UserInfo.
            var userId = ((UserInfo)item.Second).Id;
            if (putToTop)
            {
                // Rebuilds the map with the new entry first so its order follows rows added at the
                // top.
                _items = new[] { new KeyValuePair<long, IFriendshipListItem>(userId, listItem) }
                    .Concat(_items).ToDictionary(t => t.Key, t => t.Value);
            }
            else
            {
                _items.Add(userId, listItem);
            }

            return listItem;
        }

        protected override void PutFirst(int count)
        {
            // Drops the first count entries: with 10 rows and count 3, the last 7 stay.
            _items = _items.Skip(count).ToDictionary(t => t.Key, t => t.Value);

            base.PutFirst(count);
        }

        protected override void PutLast(int count)
        {
            // Keeps all but the last count entries: 10 rows and count 3 keep 7, and a count above
            // the total gives an empty map.
            _items = _items.Take(_items.Count - count).ToDictionary(t => t.Key, t => t.Value);

            base.PutLast(count);
        }

        protected override void SubscribeListItem(IFriendshipListItem listItem)
        {
            // Each row's click is turned into the list's Clicked event, carrying the row's
            // UserInfo.
            listItem.Clicked += ListItemOnClicked;
        }

        private void OnClicked(UserInfo userInfo, FriendshipAction friendshipAction)
        {
            Clicked?.Invoke(userInfo, friendshipAction);
        }
    }
}
