namespace Planet.View.Entity
{
    /// <summary>
    /// Primed TNT, flashing until it explodes.
    /// </summary>
    public interface ITNTItemView : IMapEntityView
    {
    }
}
