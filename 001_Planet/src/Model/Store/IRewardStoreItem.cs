/*
 * Store item with a RewardStoreItemType and a Url. ImageUrl, unlike Url, can be set after
 * creation.
 */
using Planet.Enums.Store;

namespace Planet.Model.Store
{
    public interface IRewardStoreItem : IStoreItem
    {
        RewardStoreItemType RewardStoreItemType { get; }

        string ImageUrl { get; set; }

        string Url { get; }
    }
}
