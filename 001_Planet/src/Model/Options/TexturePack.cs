/*
 * Lists the selectable texture packs. Default is the first member, with value 0, so an
 * uninitialised TexturePack reads as Default.
 */
namespace Planet.Model.Options
{
    public enum TexturePack
    {
        Default,
        Medieval,
        Modern,
        Technology,
        Tron
    }
}
