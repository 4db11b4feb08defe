namespace Planet.View.Entity
{
    /// <summary>
    /// A flying snowball.
    /// </summary>
    public interface ISnowballEntityView : IThrowableEntityView
    {
    }
}
