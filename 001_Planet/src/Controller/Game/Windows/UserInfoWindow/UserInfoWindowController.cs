/*
 * Runs a dialog that shows another player's info and friendship actions, opened either from an id
 * and name or from an enemy entity. Each Show stores the target id, name and source, formats a
 * label and calls ShowView, which subscribes to friendship service events. Those events update the
 * shown status, and Close and Release unsubscribe from them. Button clicks are mapped according to
 * the current friendship status. Results go out through Closed as the button, the target id, the
 * name and the source.
 */
using System;
using System.Collections.Generic;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Model.Entity;
using Planet.Service.Friendship;
using Planet.Service.Skin;
using Planet.Tools;
using Planet.View;
using Planet.View.Game.Windows.TeleportToPlayerWindow;
using protocol;
using Uniject.Interface;
using UnityEngine;

namespace Planet.Controller.Game.Windows.UserInfoWindow
{
  internal class UserInfoWindowController : Shared.Windows.DialogWindow.DialogWindowController,
                                            IUserInfoWindowController
  {
    private readonly IFriendshipService _friendshipService;
    private readonly ISkinService _skinService;
    private readonly IUserInfoWindowView _view;
    /// <summary>
    /// Backing delegate for Closed. The add accessor replaces it rather than chaining, so only one
    /// listener is kept.
    /// </summary>
    private Action<WindowButtonType, long, string, UserInfoShowSource> _closed;
    private UserInfoShowSource _showSource;
    private long _targetPlayerId;
    private string _playerName;

    public UserInfoWindowController(IUserInfoWindowView view,
                                    IViewStack viewStack,
                                    IModalViewStack modalViewStack,
                                    ISkinService skinService,
                                    Controller.Shared.AdsTools.IAdsToolsController adsToolsController,
                                    IFriendshipService friendshipService) : base(viewStack,
                                                                                 view,
                                                                                 modalViewStack,
                                                                                 adsToolsController)
    {
      _view = view;
      _skinService = skinService;
      _friendshipService = friendshipService;
    }

    public event Action<WindowButtonType, long, string, UserInfoShowSource> Closed
    {
      add
      {
        _closed = null;
        _closed += value;
      }
      remove => _closed -= value;
    }

    public override void ShowView(bool nonStackable)
    {
      // The early return stops a second ShowView from subscribing to the friendship events twice.
      if (IsShown)
        return;

      _friendshipService.FriendListUpdated += FriendshipServiceOnUpdated;
      _friendshipService.FriendshipRequested += FriendshipServiceOnFriendshipRequested;
      _friendshipService.FriendshipReplied += FriendshipServiceOnFriendshipReplied;
      base.ShowView(nonStackable);
    }

    public override IList<IReleasable> Release()
    {
      Unsubscribe();
      _closed = null;
      var releasables = base.Release();
      releasables.Add(_view);
      return releasables;
    }

    public void Show(long playerId, string playerName, UserInfoShowSource showSource)
    {
      _showSource = showSource;
      _targetPlayerId = playerId;
      _playerName = playerName;
      var friendshipStatus = _friendshipService.GetFriendshipStatus(playerId);
      // The label gets the name, the localized status and "?" twice, because with only an id no
      // position is known; the enemy overload fills those two slots with its chunk X and Z.
      var label = string.Format(GetUserInfoLabel(friendshipStatus), playerName,
                                friendshipStatus.ToLocalizedString(), "?", "?");
      _view.SetParameters(playerName, friendshipStatus, label);
      ShowView();
    }

    public void Show(IEnemy enemy, UserInfoShowSource showSource)
    {
      _showSource = showSource;
      _targetPlayerId = enemy.Id;
      _playerName = enemy.Name;
      var skinParams = _skinService.GetSkinPackAndOffsetBySkinId(enemy.SkinId);
      var label = string.Format(GetUserInfoLabel(enemy.Info.FriendshipStatus), enemy.Name,
                                enemy.Info.FriendshipStatus.ToLocalizedString(), enemy.ServerChunkPosition.X,
                                enemy.ServerChunkPosition.Z);
      _view.SetParameters(enemy.Name, skinParams, enemy.Info.FriendshipStatus, label);
      ShowView();
    }

    public override void Close(bool forcibly = false)
    {
      Unsubscribe();
      // Passes false to the base Close whatever forcibly is.
      base.Close(false);
    }

    private void FriendshipServiceOnFriendshipReplied(pUserInfo userInfo, bool isAccepted)
    {
      // Requests and replies update the view only when they concern the shown player, whereas a
      // friend list update always refreshes it.
      if (_targetPlayerId == userInfo.id)
      {
        _view.UpdateFriendshipStatus(_friendshipService.GetFriendshipStatus(_targetPlayerId));
      }
    }

    private void FriendshipServiceOnFriendshipRequested(pUserInfo userInfo)
    {
      if (_targetPlayerId == userInfo.id)
      {
        _view.UpdateFriendshipStatus(_friendshipService.GetFriendshipStatus(_targetPlayerId));
      }
    }

    private void FriendshipServiceOnUpdated()
    {
      _view.UpdateFriendshipStatus(_friendshipService.GetFriendshipStatus(_targetPlayerId));
    }

    protected virtual string GetUserInfoLabel(FriendshipStatus friendshipStatus)
    {
      return LangResources.Friendship.UserInfoWithPosition;
    }

    protected override void ViewOnClosed(WindowButtonType windowButtonType)
    {
      switch (windowButtonType)
      {
        case WindowButtonType.Positive:
          // Positive closes for approved or unrelated players. For a pending request it declines
          // and returns, leaving the dialog open and reporting nothing.
          switch (_friendshipService.GetFriendshipStatus(_targetPlayerId))
          {
            case FriendshipStatus.Approved:
            case FriendshipStatus.None:
              Close();
              break;
            case FriendshipStatus.Pending:
              _friendshipService.FriendshipReply(_targetPlayerId, false);
              return;

            default:
              throw new ArgumentOutOfRangeException();
          }

          break;
        // Negative does not call Close here and only reaches the report at the end.
        case WindowButtonType.Negative:
          break;

        case WindowButtonType.Neutral:
          // Neutral closes for an approved friend. It accepts a pending request and returns
          // without reporting. For no relation, it logs the show source, sends a friend request
          // and closes.
          switch (_friendshipService.GetFriendshipStatus(_targetPlayerId))
          {
            case FriendshipStatus.Approved:
              Close();
              break;
            case FriendshipStatus.Pending:
              _friendshipService.FriendshipReply(_targetPlayerId, true);
              return;
            case FriendshipStatus.None:
              AnalyticsWrapper.LogEventWithParameters("AddToFriends",
                                                      new Dictionary<string, string>
                                                      {
                                                        {
                                                          "Method",
                                                          $"Through {_showSource}"
                                                        }
                                                      });
              _friendshipService.FriendshipRequest(_targetPlayerId);
              Close();
              break;
            default:
              throw new ArgumentOutOfRangeException();
          }

          break;
        default:
          throw new ArgumentOutOfRangeException(nameof(windowButtonType), windowButtonType, null);
      }

      // Reached only when a branch above did not return, so pending replies never fire Closed.
      OnClosed(windowButtonType, _targetPlayerId);
    }

    private void OnClosed(WindowButtonType windowButtonType, long playerId)
    {
      _closed?.Invoke(windowButtonType, playerId, _playerName, _showSource);
    }

    private void Unsubscribe()
    {
      _friendshipService.FriendListUpdated -= FriendshipServiceOnUpdated;
      _friendshipService.FriendshipRequested -= FriendshipServiceOnFriendshipRequested;
      _friendshipService.FriendshipReplied -= FriendshipServiceOnFriendshipReplied;
    }
  }
}
