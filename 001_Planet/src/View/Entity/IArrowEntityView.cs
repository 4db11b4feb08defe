namespace Planet.View.Entity
{
    /// <summary>
    /// An arrow in flight or stuck where it hit; a stuck one can be picked up.
    /// </summary>
    public interface IArrowEntityView : IProjectileEntityView
    {
    }
}
