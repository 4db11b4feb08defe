namespace Planet.View.Entity.Mobs
{
    /// <summary>
    /// A slime, scaled to its size.
    /// </summary>
    public interface ISlimeMobView : IMobEntityView
    {
    }
}
