/*
 * Values the store's Closed event reports: Close 0, ShowRentChunk 1.
 */
namespace Planet.Enums.View {
    public enum StoreControllerActionType {
        Close,
        ShowRentChunk
    }
}
