namespace Planet.View.Entity.Mobs
{
    /// <summary>
    /// The young pig.
    /// </summary>
    public interface IPigletMobView : IPigMobView
    {
    }
}
