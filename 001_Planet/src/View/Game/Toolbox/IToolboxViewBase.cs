namespace Planet.View.Game.Toolbox
{
    /// <summary>
    /// A window opened from the toolbox: it stands above the hotbar, closes on its close button or
    /// Escape, and makes room for a banner ad.
    /// </summary>
    public interface IToolboxViewBase : IOffsettableView
    {
    }
}
