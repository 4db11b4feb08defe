using Planet.Model.Map.Block;
using Planet.Tools.Map;
using Uniject.Interface;

namespace Planet.Service.Map
{
    /// <summary>
    /// Changes blocks of the map: the map, its light and its meshes follow at once, and the
    /// server is told when the change is the player's own.
    /// </summary>
    public interface IBlocksProcessService : IReleasable
    {
        /// <summary>
        /// Puts a block at a world position. With sendEvent set the server gets a put-block
        /// action for it.
        /// </summary>
        void PutBlockData(byte blockId, byte data, Vector3i position, bool sendEvent = true);

        /// <summary>
        /// Leaves air at a world position; with sendEvent set the server is told the block was dug.
        /// </summary>
        void RemoveBlockData(Vector3i position, bool sendEvent = true);

        /// <summary>
        /// Asks the server to apply the item in hand to the block at a world position.
        /// </summary>
        void ApplyItemToBlock(Vector3i position);

        /// <summary>
        /// Applies a block change the server reports.
        /// </summary>
        void ProcessModifiedBlockEvent(BlockInfo blockInfo);
    }
}
