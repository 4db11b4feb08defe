namespace Planet.View.Game.Toolbox
{
    /// <summary>
    /// The root of the toolbox: the hotbar and the windows opened from it hang under it.
    /// </summary>
    public interface IToolboxView : IView
    {
    }
}
