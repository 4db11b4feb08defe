namespace Planet.View.Entity.Mobs
{
    /// <summary>
    /// The young cow.
    /// </summary>
    public interface ICalfMobView : ICowMobView
    {
    }
}
