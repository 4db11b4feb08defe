using Planet.Enums.Store;
using protocol;

namespace Planet.Model.Store
{
    /// <summary>
    /// Rewarded activity (a video, a post, a visit) that pays coins once the server confirms it.
    /// </summary>
    public class RewardStoreItem : IRewardStoreItem
    {
        public RewardStoreItem(pPayableTask task, string name, long rewardCoins)
        {
            // The client enum follows the wire values of pPayableTaskType.
            RewardStoreItemType = (RewardStoreItemType) task.type;
            Name = name;
            RevenueAmount = rewardCoins;
            Url = task.url;
            ImageUrl = task.image_url;
        }

        public int Id
        {
            get { return (int) RewardStoreItemType; }
        }

        public string ImageUrl { get; set; }

        public string Name { get; private set; }

        public string PriceString
        {
            get { return string.Empty; }
        }

        public long RevenueAmount { get; private set; }

        public RewardStoreItemType RewardStoreItemType { get; private set; }

        public string Sprite
        {
            get { return RewardStoreItemType.ToString(); }
        }

        public StoreItemType StoreItemType
        {
            get { return StoreItemType.Reward; }
        }

        public string Url { get; private set; }
    }
}
