namespace Planet.View.Game.HUD.Position
{
    /// <summary>
    /// Survival mode position view, without a frame or click.
    /// </summary>
    internal interface ISurvivalPositionInfoView : IPositionInfoView
    {
    }
}
