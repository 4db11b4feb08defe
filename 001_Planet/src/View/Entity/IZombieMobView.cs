namespace Planet.View.Entity
{
    /// <summary>
    /// A zombie.
    /// </summary>
    public interface IZombieMobView : IMobEntityView
    {
    }
}
