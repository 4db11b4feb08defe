namespace Planet.View.Game.Survival
{
    /// <summary>
    /// Full-screen pumpkin overlay.
    /// </summary>
    public interface IPumpkinBlurView : IView
    {
    }
}
