namespace Planet.View.Entity
{
    /// <summary>
    /// The small zombie.
    /// </summary>
    public interface IZombieBabyMobView : IZombieMobView
    {
    }
}
