namespace Planet.View.Entity.Mobs
{
    /// <summary>
    /// A sheep, shown with or without its wool.
    /// </summary>
    public interface ISheepMobView : IMobEntityView
    {
    }
}
