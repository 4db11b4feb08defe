using System.Collections.Generic;
using Planet.Enums;
using Planet.Tools;

namespace Planet.Model.View.Friendship
{
	/// <summary>
	/// The chat with the selected user: one row per message, oldest first, the text with whether the
	/// player sent it. It keeps the history list it was given, so a message added to that list shows
	/// after Reset.
	/// </summary>
	internal class FriendshipChatListViewModel : IFriendshipChatListViewModel
	{
		private List<ChatMessage> _chatHistory;
		private List<Couple<string, object>> _items;

		public FriendshipStatus? SelectedUserStatus { get; private set; }

		public List<Couple<string, object>> Items
		{
			get
			{
				if (_items != null)
				{
					return _items;
				}

				_items = new List<Couple<string, object>>();
				if (_chatHistory == null)
				{
					return _items;
				}

				foreach (ChatMessage message in _chatHistory)
				{
					_items.Add(new Couple<string, object>(message.Message, message.IsMine));
				}

				return _items;
			}
		}

		public void Initialize(List<ChatMessage> chatHistory, FriendshipStatus? friendshipStatus)
		{
			_chatHistory = chatHistory;
			SelectedUserStatus = friendshipStatus;
			Reset();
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
