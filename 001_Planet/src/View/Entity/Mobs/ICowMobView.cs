namespace Planet.View.Entity.Mobs
{
    /// <summary>
    /// A cow.
    /// </summary>
    public interface ICowMobView : IMobEntityView
    {
    }
}
