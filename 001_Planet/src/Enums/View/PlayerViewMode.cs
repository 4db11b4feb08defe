namespace Planet.Enums.View {
    public enum PlayerViewMode {
        FirstPersonMode,
        ThirdPersonMode,
        /// <summary>
        /// This applies to the in-game menu, where switching the view is not possible.
        /// </summary>
        None                    // uses for ingame menu where can't be any view switching
    }
}
