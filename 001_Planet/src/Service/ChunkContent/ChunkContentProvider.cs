using System;
using System.Collections.Generic;
using System.IO;
using ICSharpCode.SharpZipLib.GZip;
using Planet.Controller.Map;
using Planet.Model.Map;
using Planet.Model.Map.Block;
using Planet.Service.Network;
using Planet.Tools;
using Planet.Tools.Map;
using protocol;
using Uniject.Interface;

namespace Planet.Service.ChunkContent
{
    /// <summary>
    /// ChunkContent Provider.
    /// </summary>
    public class ChunkContentProvider : IChunkContentProvider
    {
        /// <summary>
        /// The _block data factory.
        /// </summary>
        private readonly IBlockDataFactory _blockDataFactory;

        /// <summary>
        /// The _block position array.
        /// </summary>
        private PreCalcValue[] _blockPosArray;

        /// <summary>
        /// The _chunk content factory.
        /// </summary>
        private readonly IChunkContentFactory _chunkContentFactory;

        /// <summary>
        /// The _chunklets controller.
        /// </summary>
        private readonly IChunkletsController _chunkletsController;

        /// <summary>
        /// The _map.
        /// </summary>
        private readonly IMap _map;

        /// <summary>
        /// The chunklet x value shift.
        /// </summary>
        private int ChunkletXValueShift;

        /// <summary>
        /// The chunklet z yy size.
        /// </summary>
        private int ChunkletZYSize;

        /// <summary>
        /// The data array shift.
        /// </summary>
        private int DataArrayShift;

        /// <summary>
        /// The decompressed data.
        /// </summary>
        private static byte[] DecompressedData;

        /// <summary>
        /// The light array shift.
        /// </summary>
        private int LightArrayShift;

        private readonly IProcessEventService _processEventService;
  
        /// <summary>
        /// Initializes a new instance of the <see cref="Planet.Service.ChunkContent.ChunkContentProvider"/> class.
        /// </summary>
        /// <param name="processEventService">Process event service.</param>
        /// <param name="chunkContentFactory">Chunk content factory.</param>
        /// <param name="blockDataFactory">Block data factory.</param>
        /// <param name="chunkletsController">Chunklets controller.</param>
        /// <param name="map">Map.</param>
        public ChunkContentProvider(
            IProcessEventService processEventService, IChunkContentFactory chunkContentFactory,
            IBlockDataFactory blockDataFactory, IChunkletsController chunkletsController, IMap map)
        {
            // The handler is attached last, so all dependencies are set before any chunk event can
            // arrive.
            _chunkContentFactory = chunkContentFactory;

            _blockDataFactory = blockDataFactory;
            _chunkletsController = chunkletsController;
            _map = map;
            _processEventService = processEventService;
            processEventService.ChunkDataEvent += ProcessEventServiceOnChunkDataEvent;
        }

        /// <summary>
        /// Stops taking chunk data, when its game ends.
        /// </summary>
        public IList<IReleasable> Release()
        {
            _processEventService.ChunkDataEvent -= ProcessEventServiceOnChunkDataEvent;
            return null;
        }

        #region IChunkContentProvider implementation

        /// <summary>
        /// Occurs when chunk set.
        /// </summary>
        public event Action<IChunk> ChunkSet;

        /// <summary>
        /// Occurs when chunk metadata updated.
        /// </summary>
        public event Action<Vector2i, pChunkDataEvent> ChunkMetadataUpdated;

        /// <summary>
        /// Create the specified chunkPosition.
        /// </summary>
        /// <param name="chunkPosition">Chunk position.</param>
        public IChunk Create(Vector2i chunkPosition)
        {
            return new Chunk(chunkPosition);
        }

        /// <summary>
        /// Resize the specified loadDiameter.
        /// </summary>
        /// <param name="loadDiameter">Load diameter.</param>
        public void ResizeMap(uint loadDiameter)
        {
            // The factory is sized for a square load area: a diameter of 5 asks for 25 chunk
            // contents.
            _chunkContentFactory.Resize(loadDiameter * loadDiameter);
        }

        #endregion

        /// <summary>
        /// Processes the event service on chunk data event.
        /// </summary>
        /// <param name="chunkPosition">Chunk position.</param>
        /// <param name="protoEvent">Proto event.</param>
        private void ProcessEventServiceOnChunkDataEvent(Vector2i chunkPosition, pChunkDataEvent protoEvent)
        {
            // Events with no block payload only carry metadata. They are forwarded, and no chunk
            // content is created or changed.
            if (protoEvent.packed_tdls == null || protoEvent.packed_tdls.Length == 0)
            {
                if (ChunkMetadataUpdated != null)
                {
                    ChunkMetadataUpdated(chunkPosition, protoEvent);
                }

                return;
            }

            try
            {
                // Any exception from here on, including a short or corrupt payload, is logged and
                // the chunk is skipped. The event does not propagate.
                IChunkContent chunkContent = _chunkContentFactory.Create();
                chunkContent.TTL = protoEvent.changes_ttl;
                chunkContent.IsRentable = protoEvent.is_rentable;
                chunkContent.RenterId = protoEvent.renter_id;
                chunkContent.RentTimeLeft = protoEvent.rent_time_left;
                chunkContent.DailyRentPrice = protoEvent.daily_rent_price;
                // Bit 0 holds the hostile-mobs permit and bit 1 the passive-mobs permit. For
                // example, both true gives 3 and only passive gives 2.
                chunkContent.AttackMobsAllowed = (byte)((protoEvent.permits_hostile_mobs ? 1 : 0) | ((protoEvent.permits_passive_mobs ? 1 : 0) << 1));
                chunkContent.PermitsPvp = protoEvent.permits_pvp;

                if (chunkContent.RenterId != 0)
                {
                    SLogger.Log(SLogger.LogComponents.IO, "renter: " + chunkContent.RenterId +
                        "; days: " + chunkContent.RentTimeLeft);
                }

                // The returned array is the shared static buffer. It is overwritten by the next
                // call, so it must be fully consumed inside this loop.
                byte[] decompressedBytes = UnGZip(protoEvent.packed_tdls);

                // The payload holds three planes of BLOCKS_COUNT bytes each: type IDs, then
                // metadata at DataArrayShift, then light at LightArrayShift.
                for (int i = 0; i < Chunk.BLOCKS_COUNT; i++)
                {
                    //Type = 0-255 (for 256 types)
                    byte typeID = decompressedBytes[i];
                    //data = 0-15 (for 4 bits)
                    byte metadata = decompressedBytes[i + DataArrayShift];
                    //LightLevel = 0-15 (for 4 bits)
                    byte lightLevel = decompressedBytes[i + LightArrayShift];

                    BlockData blockData = _blockDataFactory.CreateBlockData(
                        typeID, metadata, lightLevel);

                    //Since 'i' is not equal to 'z' we can not extract x,y,z in cycle.
                    int blockPos1D = _blockPosArray[i].BlockIndex;
                    chunkContent.Blocks[blockPos1D] = blockData;
                    // The height map records one above the block's Y, for opaque blocks and
                    // fluids. Within a column Y rises with i, so the last qualifying block, which
                    // is the highest, wins.
                    if (!blockData.IsTransparent || blockData.IsFluid)
                    {
                        chunkContent.HeightMap[_blockPosArray[i].BlockPos.X][_blockPosArray[i].BlockPos.Z] =
                            (byte)(_blockPosArray[i].BlockPos.Y + 1);
                    }
                }

                // The result is null when the position is outside the map or has no chunk. In that
                // case the decoded content is dropped and ChunkSet is not raised.
                IChunk targetChunk = UpdateChunkData(chunkPosition, chunkContent, protoEvent.is_spawn);

                if (targetChunk != null)
                {
                    OnChunkSet(targetChunk);
                }

                if (protoEvent.is_spawn)
                {
                    SLogger.Log(SLogger.LogComponents.Map, "Spawn chunk: "
                        + protoEvent.chunk_position.x + ", " + protoEvent.chunk_position.z);
                }
            }
            catch (Exception e)
            {
                SLogger.LogWarning(SLogger.LogComponents.Warnings, "failed to parse chunk data " + e);
            }
        }

        /// <summary>
        /// Raises the chunk set event.
        /// </summary>
        /// <param name="chunk">Chunk.</param>
        private void OnChunkSet(IChunk chunk)
        {
            if (ChunkSet != null)
            {
                ChunkSet.Invoke(chunk);
            }
        }

        /// <summary>
        /// Precalculates delegates block chunk position, x, y, z by index
        /// </summary>
        public void PreCalculate()
        {
            // This runs only once per BLOCKS_COUNT. Calling it again with unchanged chunk
            // dimensions keeps the existing tables and buffer.
            if (_blockPosArray != null)
            {
                if (_blockPosArray.Length == Chunk.BLOCKS_COUNT)
                {
                    return;
                }
            }

            ChunkletXValueShift = 4 + Chunk.SIZE_Y_BITS;
            ChunkletZYSize = Chunk.CHUNK_SIZE * Chunk.SIZE_Y;

            DataArrayShift = Chunk.BLOCKS_COUNT;
            LightArrayShift = Chunk.BLOCKS_COUNT * 2;

            // Three bytes per block hold type, metadata and light. It is sized here, so UnGZip
            // must not run before PreCalculate.
            DecompressedData = new byte[Chunk.BLOCKS_COUNT * 3];

            _blockPosArray = new PreCalcValue[Chunk.BLOCKS_COUNT];

            // The factory is rebuilt because block arrays depend on the chunk dimensions just
            // read.
            _chunkContentFactory.Recreate();

            // Wire order has Y varying fastest, then Z across 16, then X. Storage index order has
            // Z fastest, then Y, then X. This table maps one to the other.
            for (int i = 0; i < Chunk.BLOCKS_COUNT; i++)
            {
                int x = i >> ChunkletXValueShift;
                int y = i % Chunk.SIZE_Y;
                int z = (i % ChunkletZYSize) >> Chunk.SIZE_Y_BITS;

                _blockPosArray[i] = new PreCalcValue(x, y, z, z + (y << 4) + (x << Chunk.SIZE_YZ_BITS));
            }
        }

        /// <summary>
        /// Uns the zip.
        /// </summary>
        /// <returns> ungzipped byte[] </returns>
        /// <param name="compressedBytes">Compressed bytes.</param>
        /// <exception cref='Exception'>
        /// Represents errors that occur during application execution.
        /// </exception>
        private static byte[] UnGZip(byte[] compressedBytes)
        {
            // The decompressed output fills at most DecompressedData.Length bytes. Any data beyond
            // that is never read.
            using (GZipInputStream inputStream = new GZipInputStream(new MemoryStream(compressedBytes), 32))
            {
                int totalLen = 0;
                int size;
                while ((size = inputStream.Read(DecompressedData, totalLen, DecompressedData.Length - totalLen)) > 0)
                {
                    totalLen += size;
                }

                if (totalLen + size < DecompressedData.Length)
                {
                    throw new Exception("Decompressed length less than DecompressedData.Length " + size + " < " + DecompressedData.Length);
                }

                return DecompressedData;
            }
        }

        /// <summary>
        /// Updates the chunk data.
        /// </summary>
        /// <returns>The chunk data.</returns>
        /// <param name="chunkPosition">Chunk position.</param>
        /// <param name="chunkContent">Chunk content.</param>
        private IChunk UpdateChunkData(Vector2i chunkPosition, IChunkContent chunkContent, bool isSpawn)
        {
            // Positions outside the loaded chunk index range are ignored rather than raising an
            // error.
            if (!_map.Chunks.IsCorrectIndex(chunkPosition.X, chunkPosition.Z))
            {
                return null;
            }

            IChunk chunkPointer = _map.Chunks.Get(chunkPosition);

            if (chunkPointer == null)
            {
                return null;
            }

            // The spawn flag is set before Initialize so that it is already in place during
            // initialization.
            chunkPointer.IsSpawnChunk = isSpawn;

            chunkPointer.Initialize(chunkPosition, chunkContent, _chunkletsController);
            
            return chunkPointer;
        }
    }
}
