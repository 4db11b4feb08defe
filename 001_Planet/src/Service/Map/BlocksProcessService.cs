using System.Collections.Generic;
using Planet.Enums;
using Planet.Model.Map;
using Planet.Model.Map.Block;
using Planet.Model.Map.Block.Data;
using Planet.Service.Network;
using Planet.Tools.Map;
using Uniject.Interface;

namespace Planet.Service.Map
{
    /// <summary>
    /// Writes block changes into the map. Each change keeps the light the cell had, then sky and
    /// block light are spread again from it, the chunklets that show the cell are marked for
    /// rebuilding, and the blocks around it hear of the change.
    /// </summary>
    public class BlocksProcessService : IBlocksProcessService
    {
        private readonly IMap _map;
        private readonly IBlockSet _blockSet;
        private readonly IBlockDataFactory _blockDataFactory;
        private readonly ILightCalculationService _lightCalculationService;
        private readonly IProcessActionService _processActionService;

        public BlocksProcessService(IMap map, IBlockSet blockSet, IBlockDataFactory blockDataFactory,
            ILightCalculationService lightCalculationService, IProcessActionService processActionService)
        {
            _map = map;
            _blockSet = blockSet;
            _blockDataFactory = blockDataFactory;
            _lightCalculationService = lightCalculationService;
            _processActionService = processActionService;
            _lightCalculationService.Initialize(map);
        }

        public void PutBlockData(byte blockId, byte data, Vector3i position, bool sendEvent = true)
        {
            if (!IsLoaded(position))
            {
                return;
            }

            // The server hears of the change while the map still holds the block it replaces: the
            // tutorial's own server reads from the map what was dug.
            if (sendEvent)
            {
                _processActionService.PutBlockAction(Chunk.ToLocalPosition(position), Chunk.ToChunkPosition(position),
                    blockId, data);
            }

            SetBlock(blockId, data, position);
        }

        public void RemoveBlockData(Vector3i position, bool sendEvent = true)
        {
            PutBlockData((byte)BlockIdEnum.Air, 0, position, sendEvent);
        }

        /// <summary>
        /// Holds nothing of its own to release.
        /// </summary>
        public IList<IReleasable> Release()
        {
            return new List<IReleasable>();
        }

        public void ApplyItemToBlock(Vector3i position)
        {
            _processActionService.ApplyItemToBlockAction(Chunk.ToChunkPosition(position), Chunk.ToLocalPosition(position));
        }

        public void ProcessModifiedBlockEvent(BlockInfo blockInfo)
        {
            Vector3i position = Chunk.ToWorldPosition(new Vector2i(blockInfo.chunkX, blockInfo.chunkZ), blockInfo.x, blockInfo.y, blockInfo.z);
            if (!IsLoaded(position))
            {
                return;
            }

            BlockData current = _map.GetBlockData(position);
            // The server also reports the player's own changes, which are already in the map.
            if (current.Id == blockInfo.blockType && current.Metadata == (blockInfo.BlockData & 0x1F))
            {
                return;
            }

            SetBlock(blockInfo.blockType, blockInfo.BlockData, position);
        }

        /// <summary>
        /// The cell must be in a loaded chunk (IsLoaded).
        /// </summary>
        private void SetBlock(byte blockId, byte data, Vector3i position)
        {
            IChunk chunk = _map.GetChunk(Chunk.ToChunkPosition(position));
            Vector3i local = Chunk.ToLocalPosition(position);
            BlockData old = chunk.GetBlockData(local.X, local.Y, local.Z);
            BlockData blockData = _blockDataFactory.CreateBlockData(blockId, (byte)(data & 0x1F), old.SkyLight, old.BlockLight);
            chunk.SetBlockData(blockData, local.X, local.Y, local.Z);

            _lightCalculationService.UpdateLight(LightType.Sky, position.X, position.Y, position.Z);
            _lightCalculationService.UpdateLight(LightType.Block, position.X, position.Y, position.Z);

            SetNeighbourChunkletsDirty(position);
            NotifyNeighbours(position);

            var liquid = _blockSet[blockId] as FlowingBlock;
            if (liquid != null)
            {
                liquid.Spread(this, _map, position, blockData.Metadata);
            }
        }

        private bool IsLoaded(Vector3i position)
        {
            return position.Y >= 0 && position.Y < Chunk.SIZE_Y && _map.IsChunkPresent(Chunk.ToChunkPosition(position));
        }

        /// <summary>
        /// A block on a chunk's side is drawn against its neighbour, so the chunklet over the side
        /// is rebuilt too. The chunk itself takes care of its own chunklets.
        /// </summary>
        private void SetNeighbourChunkletsDirty(Vector3i position)
        {
            Vector3i chunkletPosition = Chunklet.ToChunkletPosition(position);
            for (int i = 0; i < Vector3i.Directions.Length; i++)
            {
                Vector3i direction = Vector3i.Directions[i];
                if (direction.Y != 0)
                {
                    continue;
                }

                Vector3i neighbourChunklet = Chunklet.ToChunkletPosition(position + direction);
                if (neighbourChunklet != chunkletPosition)
                {
                    _map.GetChunkletData(neighbourChunklet).SetDirty();
                }
            }
        }

        private void NotifyNeighbours(Vector3i position)
        {
            for (int i = 0; i < Vector3i.Directions.Length; i++)
            {
                Vector3i direction = Vector3i.Directions[i];
                Vector3i neighbourPosition = position + direction;
                Block neighbour = _map.GetBlock(neighbourPosition.X, neighbourPosition.Y, neighbourPosition.Z);
                if (neighbour != null)
                {
                    neighbour.OnNeighborBlockChange(this, _map, position, direction);
                }
            }
        }
    }
}
