namespace Planet.Service.EntityPool
{
    /// <summary>
    /// The avatar pool of the creative game.
    /// </summary>
    public interface ICreativeEntityPoolService : IEntityPoolService
    {
    }
}
