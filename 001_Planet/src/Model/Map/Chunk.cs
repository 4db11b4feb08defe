using System;
using Planet.Controller.Map;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Model.Map.Block;
using Planet.Tools.Map;
using protocol;
using UnityEngine;

namespace Planet.Model.Map
{
    /// <summary>
    /// A 16 x SIZE_Y x 16 column of blocks. Blocks are stored flat with Z fastest, then Y, then X:
    /// index = z + (y &lt;&lt; 4) + (x &lt;&lt; SIZE_YZ_BITS). A chunk not yet initialized answers every
    /// cell with the stub block. The stub chunk keeps stub blocks of its own, so light written into
    /// it stays written, as light spreading over the map's edge needs.
    /// </summary>
    public class Chunk : IChunk
    {
        public const int CHUNK_SIZE = 16;

        /// <summary>
        /// The world height, a power of two set from the server settings by <see cref="InitHeight"/>.
        /// </summary>
        public static short SIZE_Y = 128;

        public static int SIZE_Y_BITS = 7;

        /// <summary>
        /// The shift of X in a block index: the bits of Z (4) and of Y together.
        /// </summary>
        public static int SIZE_YZ_BITS = 11;

        public static int BLOCKS_COUNT = CHUNK_SIZE * CHUNK_SIZE * SIZE_Y;

        private static short[][] _stubHeightMap;

        private readonly object[] _syncObjects;
        private IChunkContent _content;
        private BlockData[] _blocks;
        private BlockData[] _stubBlocks;

        public Chunk(Vector2i position)
        {
            Position = position;
            _syncObjects = new object[Map.MaxChunkletY];
            for (int i = 0; i < _syncObjects.Length; i++)
            {
                _syncObjects[i] = new object();
            }
        }

        public event Action<IChunk> Disposed;

        public IChunklet[] Chunklets { get; private set; }

        public short[][] HeightMap
        {
            get { return _content != null ? _content.HeightMap : StubHeightMap(); }
        }

        public bool IsDisposed { get; private set; }

        public bool IsReady { get; set; }

        public bool IsRentable { get; set; }

        public long DailyRentPrice { get; set; }

        public bool PermitsPvp { get; private set; }

        public byte AttackMobsAllowed { get; private set; }

        public bool IsSpawnChunk { get; set; }

        public virtual bool IsStub
        {
            get { return false; }
        }

        public Vector2i Position { get; protected set; }

        public ChunkRentStatus RentStatus { get; set; }

        public long RenterId { get; set; }

        public long RentLeftTime { get; set; }

        public long TTL { get; private set; }

        public bool IsGrayscale { get; set; }

        public object[] SyncObjects
        {
            get { return _syncObjects; }
        }

        #region Coordinates

        /// <summary>
        /// Sets the world height; it must be a power of two. Block counts and index shifts follow it.
        /// </summary>
        public static void InitHeight(int height)
        {
            int bits = 0;
            while ((1 << bits) < height)
            {
                bits++;
            }

            SIZE_Y = (short)(1 << bits);
            SIZE_Y_BITS = bits;
            SIZE_YZ_BITS = bits + 4;
            BLOCKS_COUNT = CHUNK_SIZE * CHUNK_SIZE * SIZE_Y;
        }

        public static int ToIndex(int x, int y, int z)
        {
            return z + (y << 4) + (x << SIZE_YZ_BITS);
        }

        public static Vector2i ToChunkPosition(int x, int z)
        {
            return new Vector2i(x >> 4, z >> 4);
        }

        public static Vector2i ToChunkPosition(Vector3i worldPosition)
        {
            return ToChunkPosition(worldPosition.X, worldPosition.Z);
        }

        public static Vector3i ToLocalPosition(int x, int y, int z)
        {
            return new Vector3i(x & 15, y, z & 15);
        }

        public static Vector3i ToLocalPosition(Vector3i worldPosition)
        {
            return ToLocalPosition(worldPosition.X, worldPosition.Y, worldPosition.Z);
        }

        /// <summary>
        /// The position inside its chunk, keeping the fraction: x = 17.25 gives 1.25.
        /// </summary>
        public static Vector3 ToLocalPosition(Vector3 worldPosition)
        {
            return new Vector3(LocalCoordinate(worldPosition.x), worldPosition.y, LocalCoordinate(worldPosition.z));
        }

        public static Vector3 ToPlayerLocalPosition(Vector3 worldPosition)
        {
            return ToLocalPosition(worldPosition);
        }

        /// <summary>
        /// The block inside its chunk that holds the point.
        /// </summary>
        public static Vector3i ToPlayerLocalPosition(float x, float y, float z)
        {
            return ToLocalPosition(Vector3i.Unity2MapPosition(new Vector3(x, y, z)));
        }

        public static Vector3i ToWorldPosition(Vector2i chunkPosition, int x, int y, int z)
        {
            return new Vector3i((chunkPosition.X << 4) + x, y, (chunkPosition.Z << 4) + z);
        }

        public static Vector3i ToWorldPosition(Vector2i chunkPosition, Vector3i localPosition)
        {
            return ToWorldPosition(chunkPosition, localPosition.X, localPosition.Y, localPosition.Z);
        }

        /// <summary>
        /// A server position (its chunk and the point inside it) as an engine position.
        /// </summary>
        public static Vector3 ToWorldPosition(pMapPosition position)
        {
            if (position == null)
            {
                return Vector3.zero;
            }

            int chunkX = position.chunk_position != null ? position.chunk_position.x : 0;
            int chunkZ = position.chunk_position != null ? position.chunk_position.z : 0;
            return new Vector3(chunkX * CHUNK_SIZE + position.x, position.y, chunkZ * CHUNK_SIZE + position.z);
        }

        private static float LocalCoordinate(float value)
        {
            return value - (float)Math.Floor(value / CHUNK_SIZE) * CHUNK_SIZE;
        }

        #endregion

        /// <summary>
        /// Takes the content over and makes the chunklets on first use; a chunk that gets new
        /// content later keeps its chunklets and marks them to be rebuilt.
        /// </summary>
        public void Initialize(Vector2i pos, IChunkContent content, IChunkletsController chunkletsController)
        {
            IChunkContent oldContent = _content;
            lock (_syncObjects)
            {
                Position = pos;
                _content = content;
                _blocks = content.Blocks;
                TTL = content.TTL;
                IsRentable = content.IsRentable;
                RenterId = content.RenterId;
                PermitsPvp = content.PermitsPvp;
                RentLeftTime = content.RentTimeLeft;
                DailyRentPrice = content.DailyRentPrice;
                AttackMobsAllowed = content.AttackMobsAllowed;
                IsDisposed = false;
            }

            if (oldContent != null && !ReferenceEquals(oldContent, content))
            {
                oldContent.Dispose();
            }

            if (Chunklets == null)
            {
                Chunklets = chunkletsController.CreateChunklets(this);
            }

            CountChunkletBlocks();
            ResetHasBlockOnHeightMapFlagOnChunklets();

            if (oldContent != null && Chunklets != null)
            {
                for (int i = 0; i < Chunklets.Length; i++)
                {
                    Chunklets[i].SetDirty();
                }
            }
        }

        public BlockData GetBlockData(int x, int y, int z)
        {
            BlockData[] blocks = _blocks ?? StubBlocks();
            if (blocks == null || y < 0)
            {
                return BlockDataFactory.StubBlockData;
            }

            if (y >= SIZE_Y)
            {
                // Above the world there is open air in full sky light.
                return new BlockData((byte)BlockIdEnum.Air, 0, 15, 0);
            }

            return blocks[ToIndex(x, y, z)];
        }

        public void SetBlockData(BlockData blockData, Vector3i pos)
        {
            SetBlockData(blockData, pos.X, pos.Y, pos.Z);
        }

        /// <summary>
        /// Writes a block and keeps the height map, the chunklet counters and the dirty marks up to
        /// date: the chunklet of the block is rebuilt, and so is the one above or below when the
        /// block lies on its edge.
        /// </summary>
        public void SetBlockData(BlockData blockData, int x, int y, int z)
        {
            BlockData[] blocks = _blocks;
            if (blocks == null || y < 0 || y >= SIZE_Y)
            {
                return;
            }

            int index = ToIndex(x, y, z);
            BlockData old;
            lock (_syncObjects)
            {
                old = blocks[index];
                blocks[index] = blockData;
            }

            UpdateHeightMap(blockData, x, y, z);

            if (Chunklets == null)
            {
                return;
            }

            int chunkletY = y >> 4;
            IChunklet chunklet = Chunklets[chunkletY];
            if (old.IsEmpty != blockData.IsEmpty)
            {
                chunklet.EmptyBlocksCount += blockData.IsEmpty ? 1 : -1;
            }

            if (old.IsTransparent != blockData.IsTransparent)
            {
                chunklet.SolidBlocksCount += blockData.IsTransparent ? -1 : 1;
            }

            ResetHasBlockOnHeightMapFlagOnChunklets();
            chunklet.SetDirty();
            if ((y & 15) == 0 && chunkletY > 0)
            {
                Chunklets[chunkletY - 1].SetDirty();
            }
            else if ((y & 15) == 15 && chunkletY < Chunklets.Length - 1)
            {
                Chunklets[chunkletY + 1].SetDirty();
            }
        }

        public void SetBlockLite(BlockData blockData, int x, int y, int z)
        {
            BlockData[] blocks = _blocks ?? StubBlocks();
            if (blocks == null || y < 0 || y >= SIZE_Y)
            {
                return;
            }

            blocks[ToIndex(x, y, z)] = blockData;
        }

        public short HighestNonEmptyBlockPositionY(int x, int z)
        {
            BlockData[] blocks = _blocks;
            if (blocks == null)
            {
                return 0;
            }

            for (int y = SIZE_Y - 1; y >= 0; y--)
            {
                if (!blocks[ToIndex(x, y, z)].IsEmpty)
                {
                    return (short)y;
                }
            }

            return 0;
        }

        /// <summary>
        /// A chunklet has a block on the height map when the top of some column (the cell below the
        /// height map value) lies inside it; such chunklets are seen from afar and stay built.
        /// </summary>
        public void ResetHasBlockOnHeightMapFlagOnChunklets()
        {
            if (Chunklets == null || _content == null)
            {
                return;
            }

            var hasBlock = new bool[Chunklets.Length];
            short[][] heightMap = HeightMap;
            for (int x = 0; x < CHUNK_SIZE; x++)
            {
                for (int z = 0; z < CHUNK_SIZE; z++)
                {
                    int top = heightMap[x][z] - 1;
                    if (top >= 0 && (top >> 4) < hasBlock.Length)
                    {
                        hasBlock[top >> 4] = true;
                    }
                }
            }

            for (int i = 0; i < Chunklets.Length; i++)
            {
                Chunklets[i].HasBlockOnHeightMap = hasBlock[i];
            }
        }

        public void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            IsDisposed = true;
            IsReady = false;
            if (Disposed != null)
            {
                Disposed(this);
            }

            lock (_syncObjects)
            {
                if (_content != null)
                {
                    _content.Dispose();
                }

                _content = null;
                _blocks = null;
                Chunklets = null;
            }
        }

        public override string ToString()
        {
            return "Chunk" + Position;
        }

        private void UpdateHeightMap(BlockData blockData, int x, int y, int z)
        {
            short[][] heightMap = _content.HeightMap;
            bool blocksSky = !blockData.IsTransparent || blockData.IsFluid;
            if (blocksSky)
            {
                if (heightMap[x][z] <= y)
                {
                    heightMap[x][z] = (short)(y + 1);
                }

                return;
            }

            if (heightMap[x][z] != y + 1)
            {
                return;
            }

            // The top block went away: the column's top is the next block below that keeps the
            // sky out.
            short top = 0;
            for (int below = y - 1; below >= 0; below--)
            {
                BlockData data = _blocks[ToIndex(x, below, z)];
                if (!data.IsTransparent || data.IsFluid)
                {
                    top = (short)(below + 1);
                    break;
                }
            }

            heightMap[x][z] = top;
        }

        private void CountChunkletBlocks()
        {
            if (Chunklets == null)
            {
                return;
            }

            for (int i = 0; i < Chunklets.Length; i++)
            {
                int empty = 0;
                int solid = 0;
                int minY = i << 4;
                int maxY = Math.Min(minY + Chunklet.SIZE, SIZE_Y);
                for (int x = 0; x < CHUNK_SIZE; x++)
                {
                    for (int y = minY; y < maxY; y++)
                    {
                        for (int z = 0; z < CHUNK_SIZE; z++)
                        {
                            BlockData data = _blocks[ToIndex(x, y, z)];
                            if (data.IsEmpty)
                            {
                                empty++;
                            }
                            else if (!data.IsTransparent)
                            {
                                solid++;
                            }
                        }
                    }
                }

                Chunklets[i].EmptyBlocksCount = empty;
                Chunklets[i].SolidBlocksCount = solid;
            }
        }

        /// <summary>
        /// The stub chunk's own cells, all stub blocks, made again when the world height changes;
        /// null for any other chunk.
        /// </summary>
        private BlockData[] StubBlocks()
        {
            if (!IsStub)
            {
                return null;
            }

            if (_stubBlocks == null || _stubBlocks.Length != BLOCKS_COUNT)
            {
                var blocks = new BlockData[BLOCKS_COUNT];
                for (int i = 0; i < blocks.Length; i++)
                {
                    blocks[i] = BlockDataFactory.StubBlockData;
                }

                _stubBlocks = blocks;
            }

            return _stubBlocks;
        }

        private static short[][] StubHeightMap()
        {
            short[][] heightMap = _stubHeightMap;
            if (heightMap == null || heightMap[0][0] != SIZE_Y)
            {
                heightMap = new short[CHUNK_SIZE][];
                for (int x = 0; x < CHUNK_SIZE; x++)
                {
                    heightMap[x] = new short[CHUNK_SIZE];
                    for (int z = 0; z < CHUNK_SIZE; z++)
                    {
                        heightMap[x][z] = (short)SIZE_Y;
                    }
                }

                _stubHeightMap = heightMap;
            }

            return heightMap;
        }
    }
}
