/*
 * Reward task kinds valued 0 to 11, with None at 0 as the default.
 */
namespace Planet.Enums.Store {
    public enum RewardStoreItemType {
        None,
        RewardedVideo,
        TwitterPost,
        TwitterFollow,
        FacebookPost,
        FacebookLike,
        YoutubeSubscribe,
        CommunitySiteVisit,
        GooglePlusFollow,
        UnknownPayableTask1,
        UnknownPayableTask2,
        UnknownPayableTask3
    }
}
