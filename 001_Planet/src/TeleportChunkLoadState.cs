/// <summary>
/// Lists teleport chunk loading states: first chunk, all chunks, or not all chunks loaded.
/// </summary>
public enum TeleportChunkLoadState
{
    FirstChunkLoaded,
    AllChunkLoaded,
    NotAllChunksLoaded
}
