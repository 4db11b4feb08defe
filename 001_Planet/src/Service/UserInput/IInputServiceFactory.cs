namespace Planet.Service.UserInput
{
    /// <summary>
    /// Creates the input services a game's input uses.
    /// </summary>
    public interface IInputServiceFactory
    {
        IKeyboardInputService CreateKeyboardInputService();
    }
}
