namespace Planet.View.Entity.Mobs
{
    /// <summary>
    /// The young rabbit.
    /// </summary>
    public interface IRabbitChildMobView : IRabbitMobView
    {
    }
}
