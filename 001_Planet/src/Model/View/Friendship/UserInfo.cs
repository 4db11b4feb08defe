/*
 * Wraps a protocol user record with a friendship status and a set of filter flags that list views
 * match against. The constructor adds Friends or Pending from the status, and any other status
 * keeps Default. Update toggles only the Online bit.
 */
using Planet.Enums;
using Planet.Tools;
using protocol;

namespace Planet.Model.View.Friendship
{
	public class UserInfo
	{
		private pUserInfo _info;
		private FriendshipFilter _filter = FriendshipFilter.Default;

		public UserInfo(pUserInfo info, FriendshipStatus status)
		{
			_info = info;
			Status = status;

			switch (status)
			{
				case FriendshipStatus.Approved:
					Filter |= FriendshipFilter.Friends;
					break;
				case FriendshipStatus.Pending:
					Filter |= FriendshipFilter.Pending;
					break;
			}
		}

		public FriendshipFilter Filter
		{
			get => _filter;
			private set
			{
				_filter = value;
			}
		}

		public long Id => _info.id;

		public bool? IsOnline { get; set; }

		public string Nickname => _info.nickname;

		public int Skin => _info.skin;

		public FriendshipStatus Status { get; private set; }

		public void Update(pUserInfo userInfo, bool isOnline)
		{
			SLogger.Log(SLogger.LogComponents.Friendship, $"UserInfo.Update: [{userInfo.nickname} isOnline: {isOnline}]");

			IsOnline = isOnline;

			if (isOnline)
			{
				Filter |= FriendshipFilter.Online;
			}
			else
			{
				// Clears only Online, so Friends|Online becomes Friends and the flag set at
				// construction stays.
				Filter &= ~FriendshipFilter.Online;
			}

			_info = userInfo;
		}
	}
}
