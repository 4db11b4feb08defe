namespace Planet.View.Entity.Mobs
{
    /// <summary>
    /// A creeper, swelling before it explodes.
    /// </summary>
    public interface ICreeperMobView : IMobEntityView
    {
    }
}
