namespace Planet.View.Entity
{
    /// <summary>
    /// A flying egg.
    /// </summary>
    public interface IEggEntityView : IThrowableEntityView
    {
    }
}
