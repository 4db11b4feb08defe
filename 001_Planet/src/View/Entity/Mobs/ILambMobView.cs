namespace Planet.View.Entity.Mobs
{
    /// <summary>
    /// The young sheep.
    /// </summary>
    public interface ILambMobView : ISheepMobView
    {
    }
}
