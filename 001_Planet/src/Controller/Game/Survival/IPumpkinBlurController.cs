namespace Planet.Controller.Game.Survival
{
    /// <summary>
    /// Shows the pumpkin overlay while a pumpkin is worn as a helmet in first person.
    /// </summary>
    public interface IPumpkinBlurController : IViewController
    {
    }
}
