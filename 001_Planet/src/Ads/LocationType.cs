/*
 * Lists location values, with None first and so the zero default.
 */
namespace Planet.Ads
{
    public enum LocationType
    {
        None,
        MainMenu,
        Teleport,
        Loading
    }
}
