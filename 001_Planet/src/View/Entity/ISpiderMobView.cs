namespace Planet.View.Entity
{
    /// <summary>
    /// A spider with one of four skins.
    /// </summary>
    public interface ISpiderMobView : IMobEntityView
    {
    }
}
