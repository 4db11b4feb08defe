using System.Collections.Generic;
using Planet.Enums;
using Planet.Model.View.Game.Windows.ListWindows;
using protocol;

namespace Planet.Model.View.Friendship
{
    /// <summary>
    /// Friends list rows: accepted before pending, online before offline, only those matching
    /// Filter.
    /// </summary>
    public interface IFriendshipItemsListViewModel : IListWindowViewModel
    {
        FriendshipFilter Filter { get; set; }

        string SearchText { get; set; }

        UserInfo SelectedUser { get; set; }

        void Initialize(IDictionary<long, UserInfo> dictionary, FriendshipFilter filter);

        void Update(pUserInfo info, bool isOnline);
    }
}
