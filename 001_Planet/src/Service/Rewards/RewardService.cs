/*
 * Runs one rewarded activity at a time and reports how it ended through ActionFailed or
 * ActionSucceeded. For a video item, it subscribes to the ads manager's closed and failed-to-load
 * events, then shows the ad and waits. Whichever of those two events arrives first removes both
 * subscriptions and clears the pending item, and only then raises the result. Other item types
 * open their URL, if one is set, and succeed at once without becoming the pending item. A type of
 * None fails with InternalError.
 */
using System;
using Planet.Ads;
using Planet.Enums.Store;
using Planet.Model.Store;
using Planet.Tools;

namespace Planet.Service.Rewards
{
    /// <summary>
    /// A rewarded video is asked from the ads manager and counts once the video closes; every other
    /// activity opens its page and counts at once. Only one activity runs at a time.
    /// </summary>
    public class RewardService : IRewardService
    {
        public enum FailReason
        {
            /// <summary>
            /// The server already paid for this activity.
            /// </summary>
            Duplicate,
            /// <summary>
            /// Raised here only for an item whose type is None.
            /// </summary>
            InternalError,
            /// <summary>
            /// No video could be had from the ads networks.
            /// </summary>
            VideoNotAvailable
        }

        private IRewardStoreItem _currentItem;

        public event Action<FailReason> ActionFailed;

        public event Action<RewardStoreItemType> ActionSucceeded;

        public void PerformAction(IRewardStoreItem item)
        {
            // A null item is dropped without raising any event, and so is a call made while a
            // video is still pending.
            if (item == null || _currentItem != null)
            {
                return;
            }

            switch (item.RewardStoreItemType)
            {
                case RewardStoreItemType.None:
                    OnActionFailed(FailReason.InternalError);
                    break;
                case RewardStoreItemType.RewardedVideo:
                    _currentItem = item;
                    AdsManager.RewardedAdClosed += AdsManagerOnRewardedAdClosed;
                    AdsManager.RewardedAdFailedToLoad += AdsManagerOnRewardedAdFailedToLoad;
                    AdsManager.ShowRewardedAd();
                    break;
                default:
                    if (!string.IsNullOrEmpty(item.Url))
                    {
                        UnityEngine.Application.OpenURL(item.Url);
                    }

                    OnActionSucceeded(item.RewardStoreItemType);
                    break;
            }
        }

        private void AdsManagerOnRewardedAdClosed()
        {
            // The type is read before FinishVideo sets the field to null; reading it afterwards
            // would throw.
            RewardStoreItemType type = _currentItem.RewardStoreItemType;
            // Clearing before the event is raised lets a success handler start the next activity
            // straight away.
            FinishVideo();
            OnActionSucceeded(type);
        }

        private void AdsManagerOnRewardedAdFailedToLoad()
        {
            SLogger.Log(SLogger.LogComponents.Store, "Rewarded video is not available");
            FinishVideo();
            OnActionFailed(FailReason.VideoNotAvailable);
        }

        private void FinishVideo()
        {
            AdsManager.RewardedAdClosed -= AdsManagerOnRewardedAdClosed;
            AdsManager.RewardedAdFailedToLoad -= AdsManagerOnRewardedAdFailedToLoad;
            _currentItem = null;
        }

        private void OnActionFailed(FailReason failReason)
        {
            // The handler is copied to a local so it cannot become null between the check and the
            // call.
            var handler = ActionFailed;
            if (handler != null) handler(failReason);
        }

        private void OnActionSucceeded(RewardStoreItemType type)
        {
            var handler = ActionSucceeded;
            if (handler != null) handler(type);
        }
    }
}
