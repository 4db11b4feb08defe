namespace Planet.Enums.View {
    public enum ChunkRentStatus {
        /// <summary>
        /// Chunk is free for renting
        /// </summary>
        AvailableForRent,
        /// <summary>
        /// Player can modify chunk and extend duration
        /// </summary>
        RentedByCurrentPlayer,
        /// <summary>
        /// Player can't modify chunk and wait while current player's rent time will be expired
        /// </summary>
        RentedByOtherPlayer,
        /// <summary>
        /// Player can't rent chunk, because it inside spawn zone
        /// </summary>
        SpawnZone,
        /// <summary>
        /// Player can't rent chunk, because it not in rentable zone
        /// </summary>
        NonRentable
    }
}
