/*
 * Exposes a user dictionary as a cached, sorted and filtered list of nickname/user pairs for a
 * friendship list window. Initialize supplies the shared dictionary and the filter. Update changes
 * one entry in place. Both Update and setting Filter drop the cache, so the next Items read
 * rebuilds it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Planet.Enums;
using Planet.Model.View.Game.Windows.ListWindows;
using Planet.Tools;
using protocol;

namespace Planet.Model.View.Friendship
{
	internal class FriendshipItemsListViewModel : IFriendshipItemsListViewModel
	{
		private FriendshipFilter _filter = FriendshipFilter.Default;
		private List<Couple<string, object>> _items;
		private IDictionary<long, UserInfo> _dictionary;

		public FriendshipItemsListViewModel()
		{
		}

		public FriendshipFilter Filter
		{
			get => _filter;
			set
			{
				_filter = value;
				Reset();
			}
		}

		public string SearchText { get; set; }

		public UserInfo SelectedUser { get; set; }

		public List<Couple<string, object>> Items
		{
			get
			{
				if (!(_items is null))
				{
					return _items;
				}

				// Until Initialize has supplied a dictionary this returns null, not an empty list,
				// and nothing is cached.
				if (_dictionary is null)
				{
					//Cannot update items list if dictionary is null
					return _items;
				}

				_items = new List<Couple<string, object>>(_dictionary.Count);
				// Non-pending users come first because false sorts before true. Within each group,
				// users whose IsOnline is true come before those where it is false.
				IEnumerable<UserInfo> sortedValues = _dictionary.Values
					.OrderBy(i => i.Status == FriendshipStatus.Pending)
					.ThenBy(i => !i.IsOnline);

				foreach (UserInfo info in sortedValues)
				{
					if (!FriendshipFilterExtensions.HasFlag(info.Filter, Filter))
					{
						continue;
					}

					_items.Add(new Couple<string, object>(info.Nickname, info));
				}

				return _items;
			}
		}

		public void Initialize(IDictionary<long, UserInfo> dictionary, FriendshipFilter filter)
		{
			_dictionary = dictionary;
			Filter = filter;
		}

		public void Update(pUserInfo info, bool isOnline)
		{
			long id = info.id;
			if (_dictionary.ContainsKey(id))
			{
				_dictionary[id].Update(info, isOnline);

				Reset();
			}
			else
			{
				SLogger.LogError(SLogger.LogComponents.Friendship, $"Missing user with id: {id}");
			}
		}

		public bool IsValid(object value)
		{
			return true;
		}

		public void Reset()
		{
			_items = null;
		}
	}
}
