namespace Planet.Service.UserInput
{
    /// <summary>
    /// Player input of a creative game, with flying.
    /// </summary>
    public interface ICreativeUserInputService : IUserInputService
    {
    }
}
