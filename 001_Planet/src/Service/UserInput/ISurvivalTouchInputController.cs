namespace Planet.Service.UserInput
{
    /// <summary>
    /// Survival on-screen controls, without flying.
    /// </summary>
    public interface ISurvivalTouchInputController : ITouchInputController
    {
    }
}
