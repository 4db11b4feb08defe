namespace Planet.View.Entity.Mobs
{
    /// <summary>
    /// A chicken.
    /// </summary>
    public interface IChickenMobView : IMobEntityView
    {
    }
}
