namespace Planet.Service.UserInput
{
    /// <summary>
    /// Player input of a survival game.
    /// </summary>
    public interface ISurvivalUserInputService : IUserInputService
    {
    }
}
