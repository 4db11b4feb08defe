namespace Planet.View.Entity.Mobs
{
    /// <summary>
    /// A pig.
    /// </summary>
    public interface IPigMobView : IMobEntityView
    {
    }
}
