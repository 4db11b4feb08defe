/*
 * Exchange kinds start at 1, so 0 is none of them; RentChunk uses int.MaxValue.
 */
namespace Planet.Enums.Store {
    public enum ClientExchangeType {
        RemoveAds                = 1,
        SkinPack                 = 2,
        Skin                     = 3,
        Item                     = 4,
        ItemPack                 = 5,
        RentChunk                = int.MaxValue
    }
}
