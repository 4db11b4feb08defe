namespace Planet.View.Entity.Mobs
{
    /// <summary>
    /// The young chicken.
    /// </summary>
    public interface IChickMobView : IChickenMobView
    {
    }
}
