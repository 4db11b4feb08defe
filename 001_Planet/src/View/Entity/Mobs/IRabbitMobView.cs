namespace Planet.View.Entity.Mobs
{
    /// <summary>
    /// A rabbit.
    /// </summary>
    public interface IRabbitMobView : IMobEntityView
    {
    }
}
