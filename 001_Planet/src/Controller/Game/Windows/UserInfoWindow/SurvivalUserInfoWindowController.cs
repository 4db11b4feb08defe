/*
 * Variant of the user info window that keeps the position label only for approved friends, and
 * uses a plain user info label for every other friendship status.
 */
using Planet.Enums;
using Planet.Service.Friendship;
using Planet.Service.Skin;
using Planet.View;
using Planet.View.Game.Windows.TeleportToPlayerWindow;

namespace Planet.Controller.Game.Windows.UserInfoWindow
{
  internal class SurvivalUserInfoWindowController : UserInfoWindowController
  {
    public SurvivalUserInfoWindowController(IUserInfoWindowView view,
                                            IViewStack viewStack,
                                            IModalViewStack modalViewStack,
                                            ISkinService skinService,
                                            Controller.Shared.AdsTools.IAdsToolsController adsToolsController,
                                            IFriendshipService friendshipService) : base(view,
                                                                                         viewStack,
                                                                                         modalViewStack,
                                                                                         skinService,
                                                                                         adsToolsController,
                                                                                         friendshipService)
    {
    }

    /// <summary>
    /// Approved friends get the base label, which includes position; the arguments passed to
    /// string.Format are unchanged either way.
    /// </summary>
    protected override string GetUserInfoLabel(FriendshipStatus friendshipStatus)
    {
      if (friendshipStatus == FriendshipStatus.Approved)
      {
        return base.GetUserInfoLabel(friendshipStatus);
      }

      return LangResources.Friendship.UserInfo;
    }
  }
}
