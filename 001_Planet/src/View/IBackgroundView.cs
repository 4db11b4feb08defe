namespace Planet.View
{
    /// <summary>
    /// The main menu backdrop with a fading overlay sprite.
    /// </summary>
    public interface IBackgroundView : IView
    {
        /// <summary>
        /// True fades the overlay in to alpha, false fades it out.
        /// </summary>
        void SetFadeSpriteState(bool state, float alpha = 0.4f);

        /// <summary>
        /// Shows the backdrop and fades the overlay in or out.
        /// </summary>
        void Show(bool fadeState);
    }
}
