using System;
using Planet.Enums.Store;
using Planet.Model.Store;

namespace Planet.Service.Rewards
{
    /// <summary>
    /// Carries out a rewarded activity on the player's side (watch a video, visit a page); the
    /// server is told of it by whoever hears ActionSucceeded.
    /// </summary>
    public interface IRewardService
    {
        event Action<RewardService.FailReason> ActionFailed;

        event Action<RewardStoreItemType> ActionSucceeded;

        void PerformAction(IRewardStoreItem item);
    }
}
