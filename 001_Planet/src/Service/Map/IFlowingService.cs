namespace Planet.Service.Map
{
    /// <summary>
    /// Moves the water and lava textures and plays the sound of flowing liquids near the player.
    /// </summary>
    public interface IFlowingService
    {
        /// <summary>
        /// Takes the liquid tiles from the current texture atlas.
        /// </summary>
        void UpdateSkin();

        void Enable();

        void Disable();
    }
}
