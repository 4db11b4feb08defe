/*
 * Holds a grid of chunks over a rectangle of chunk positions and answers world-coordinate queries
 * against it: block data, block types, light, glow, materials, collision boxes and liquid tests.
 * World x, y, z are split by Chunk into a chunk position and a local position, and the query is
 * routed to that chunk. A lookup that misses the grid, or hits a chunk that is absent or not
 * ready, gets a shared stub chunk or stub chunklet instead of null. Init must run before most
 * members, because they read Chunks directly.
 */
using System.Collections.Generic;
using JetBrains.Annotations;
using Planet.Enums;
using Planet.Model.Map.Block;
using Planet.Model.Map.Block.Material;
using Planet.Tools;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map
{
    public class Map : IMap
    {
        /// <summary>
        /// Number of chunklets stacked in a chunk column. It is shared by every Map, InitHeight
        /// overwrites it for all maps, and a chunklet Y is valid from 0 up to this value exclusive.
        /// </summary>
        public static int MaxChunkletY = 16;
        /// <summary>
        /// Both stubs are static, so every Map shares them and each constructor replaces them.
        /// GetChunk moves the stub chunk to the last missed position, so a returned stub only keeps
        /// its position until the next miss.
        /// </summary>
        private static StubChunk _stubChunk;
        private static StubChunklet _stubChunklet;

        private readonly IBlockSet _blockSet;
        private readonly List<AABB> _collidingBoundingBoxes = new List<AABB>();
        /// <summary>
        /// GetOldChunks returns this list itself, so its contents change on the next call.
        /// </summary>
        private List<Vector2i> _tempBoundsList = new List<Vector2i>();

        public Map(IBlockSet blockSet)
        {
            _blockSet = blockSet;
            _stubChunk = new StubChunk();
            _stubChunklet = new StubChunklet();
        }

        public Vector2i MinChunk
        {
            get { return Chunks.Bounds.Min; }
        }

        public Vector2i MaxChunk
        {
            get { return Chunks.Bounds.Max; }
        }

        public Vector2i CentralChunk
        {
            get { return Chunks.Bounds.Min + Chunks.Bounds.Size / 2; }
        }

        public bool HasSpawnChunks
        {
            get
            {
                // Before Init there is no grid, so there are no spawn chunks; otherwise every cell
                // of the backing array is scanned and empty cells are skipped.
                if (Chunks == null)
                {
                    return false;
                }

                for (int i = 0; i < Chunks.GridArray.GetLength(0); i++)
                {
                    for (int j = 0; j < Chunks.GridArray.GetLength(1); j++)
                    {
                        if (Chunks.GridArray[i, j] != null && Chunks.GridArray[i, j].IsSpawnChunk)
                        {
                            return true;
                        }
                    }
                }

                return false;
            }
        }

        public Grid<IChunk> Chunks { get; private set; }

        public void Init(Vector2i minChunkPos, Vector2i maxChunkPo, int maxLookRadius)
        {
            // The third argument is the width of a square reaching maxLookRadius chunks on each
            // side of a center chunk: a radius of 3 gives 3 * 2 + 1 = 7.
            Chunks = new Grid<IChunk>(minChunkPos, maxChunkPo, maxLookRadius * 2 + 1);
        }

        public int Size { get { return Chunks != null ? Chunks.Size : 0; } }

        public bool IsVisibleChunklet(IChunklet chunklet)
        {
            // A chunklet is drawn only if it holds blocks and at least one neighbour is not solid;
            // stubs always count as hidden.
            return !chunklet.IsEmpty && !IsSurroundedBySolidsChunklet(chunklet);
        }

        public Block.Block GetBlock(int id)
        {
            return _blockSet[id];
        }

        public BlockData GetBlockData(int x, int y, int z)
        {
            // The chunk is chosen from x and z alone; y only selects the local position inside the
            // column.
            Vector3i pos = Chunk.ToLocalPosition(x, y, z);
            return GetChunk(Chunk.ToChunkPosition(x, z)).GetBlockData(pos.X, pos.Y, pos.Z);
        }

        public Block.Block GetBlock(int x, int y, int z) 
        {
            return _blockSet[GetBlockData(x, y, z).Id];
        }

        public int GetSavedLight(LightType lightType, int x, int y, int z)
        {
            BlockData block = GetBlockData(x, y, z);
            switch (lightType)
            {
                case LightType.Block:
                    return block.BlockLight;
                case LightType.Sky:
                    return block.SkyLight;
                // Any light type other than Block, including unknown values, reads sky light.
                default:
                    return block.SkyLight;
            }
        }

        public void SetLightValue(LightType lightType, int x, int y, int z, int lightValue)
        {
            var block = GetBlockData(x, y, z);
            switch (lightType)
            {
                case LightType.Sky:
                    // The cast to byte keeps only the low eight bits, so 256 would be stored as 0.
                    block.SkyLight = (byte)lightValue;
                    break;
                case LightType.Block:
                    block.BlockLight = (byte)lightValue;
                    break;
            }
            // The changed data is stored back so the chunk holds the new light; a light type not
            // matched above still writes the unchanged data.
            SetBlockLite(block, new Vector3i(x, y, z));
        }

        public int GetBlockLightOpacity(int x, int y, int z)
        {
            Block.Block block = GetBlock(x, y, z);
            return block != null ? block.LightOpacity : 0;
        }

        public int GetBlockGlowValue(int x, int y, int z)
        {
            var block = GetBlockData(x, y, z);
            // Only ids listed in BlockSet.Luminous glow; every other block gives 0.
            return BlockSet.Luminous.ContainsKey((short) block.Id) ? BlockSet.Luminous[(short) block.Id] : 0;
        }

        public void SetBlockLite(BlockData block, Vector3i pos)
        {
            Vector2i chunkPos = Chunk.ToChunkPosition(pos);
            IChunk chunk = GetChunk(chunkPos);
            Vector3i localPos = Chunk.ToLocalPosition(pos);
            chunk.SetBlockLite(block, localPos.X, localPos.Y, localPos.Z);
        }

        public IChunk GetChunk(Vector2i position)
        {
            // Out-of-grid positions, empty cells and chunks not yet ready all return the stub,
            // moved to the requested position so its Position matches the query; writes through
            // SetBlockLite to such a position land on the stub.
            if (!Chunks.IsCorrectIndex(position.X, position.Z))
            {
                _stubChunk.SetPosition(position);
                return _stubChunk;
            }

            IChunk chunk = Chunks.Get(position.X, position.Z);
            if (chunk != null && chunk.IsReady)
            {
                return chunk;
            }

            _stubChunk.SetPosition(position);
            return _stubChunk;
        }

        public IChunk GetChunk(int x, int z)
        {
            if (!Chunks.IsCorrectIndex(x, z))
            {
                _stubChunk.SetPosition(new Vector2i(x, z));
                return _stubChunk;
            }

            IChunk chunk = Chunks.Get(x, z);
            if (chunk != null && chunk.IsReady)
            {
                return chunk;
            }

            _stubChunk.SetPosition(new Vector2i(x, z));
            return _stubChunk;
        }

        public IChunk GetChunkInstance(Vector2i chunkPos)
        {
            // Unlike GetChunk, an in-grid position returns whatever the grid holds, including a
            // chunk that is not ready, or null for an empty cell.
            if (!IsCorrectChunkPosition(chunkPos))
            {
                _stubChunk.SetPosition(chunkPos);
                return _stubChunk;
            }

            return Chunks.Get(chunkPos.X, chunkPos.Z);
        }

        public IChunklet GetChunkletData(Vector3i pos)
        {
            // Y outside 0 to MaxChunkletY - 1, a position off the grid, an empty cell or a chunk
            // without a chunklet array all yield the stub chunklet, which reads as solid; chunk
            // readiness is not checked here.
            if (pos.Y < 0 || pos.Y >= MaxChunkletY)
            {
                return _stubChunklet;
            }
            if (!IsCorrectChunkPosition((Vector2i)pos) || Chunks.Get(pos.X, pos.Z) == null)
            {
                return _stubChunklet;
            }

            IChunklet[] chunklets = Chunks.Get(pos.X, pos.Z).Chunklets;
            return chunklets == null ? _stubChunklet : chunklets[pos.Y];
        }

        public bool IsCorrectChunkPosition(Vector2i position)
        {
            return Chunks.IsCorrectIndex(position.X, position.Z);
        }

        public bool IsCorrectChunkletPosition(Vector3i position)
        {
            return Chunks.IsCorrectIndex(position.X, position.Z) && position.Y >= 0 && position.Y < MaxChunkletY;
        }

        public bool IsChunkPresent(Vector2i position)
        {
            if (!Chunks.IsCorrectIndex(position.X, position.Z))
            {
                return false;
            }

            IChunk chunk = Chunks.Get(position.X, position.Z);
            return chunk != null && chunk.IsReady;
        }

        public void SetChunk(IChunk chunk)
        {
            Vector2i position = chunk.Position;
            Chunks.Set(chunk, position.X, position.Z);
        }

        public List<Vector2i> GetOldChunks(Vector2i min, Vector2i max)
        {
            var curBounds = new Bounds2i(MinChunk, MaxChunk);
            var newBounds = new Bounds2i(min, max);
            // Fills the reused list from the current bounds minus the requested ones, the chunks
            // outside the new area.
            curBounds.Substract(newBounds, ref _tempBoundsList);
            return _tempBoundsList;
        }

        public void Resize(Bounds2i newBounds)
        {
            Chunks.Resize(newBounds);
        }

        [NotNull]
        public Couple<Vector2, Vector2i> GetSpawnZoneCenterAndSize()
        {
            if (Chunks == null)
            {
                return new Couple<Vector2, Vector2i>(Vector2.zero, Vector2i.Zero);
            }

            // Start inverted, max from MinChunk and min from MaxChunk, so the first spawn chunk
            // replaces both.
            Vector2i minSpawnChunk = MaxChunk;
            Vector2i maxSpawnChunk = MinChunk;
            for (int i = 0; i < Chunks.GridArray.GetLength(0); i++)
            {
                for (int j = 0; j < Chunks.GridArray.GetLength(1); j++)
                {
                    IChunk chunk = Chunks.GridArray[i, j];
                    if (chunk == null || !chunk.IsSpawnChunk)
                    {
                        continue;
                    }

                    // A chunk replaces the running max when either coordinate is larger, and the
                    // running min when either is smaller; the whole position is taken, not each
                    // axis on its own.
                    if (chunk.Position.X > maxSpawnChunk.X || chunk.Position.Z > maxSpawnChunk.Z)
                    {
                        maxSpawnChunk = chunk.Position;
                    }

                    if (chunk.Position.X < minSpawnChunk.X || chunk.Position.Z < minSpawnChunk.Z)
                    {
                        minSpawnChunk = chunk.Position;
                    }
                }
            }

            SLogger.Log(SLogger.LogComponents.Map, "minSpawnChunk: " + minSpawnChunk + "; maxSpawnChunk: " + maxSpawnChunk);
            // The second element is the extent in chunks, max - min + 1 per axis: min (2, 3) and
            // max (4, 3) give (3, 1).
            Vector2i center = maxSpawnChunk - minSpawnChunk + Vector2i.One;
            Vector2i min = maxSpawnChunk + minSpawnChunk + Vector2i.One;
            // The first element is (max + min + 1) / 2 per axis, the center of the covered cells
            // in chunk units: for the same min and max it is (3.5, 3.5).
            return new Couple<Vector2, Vector2i>(new Vector2(min.X / 2f, min.Z / 2f), center);
        }

        /// <summary>
        /// Returns a list of CollisionBoxes that overlap with the specified AABB
        /// </summary>
        public List<AABB> GetCollidingBoundingBoxes(AABB entityAABB)
        {
            // The list is shared between calls and cleared here, so a caller must copy it before
            // calling again.
            _collidingBoundingBoxes.Clear();

            int minX = MathU.FastFloor(entityAABB.MinX);
            // Upper bounds add one before flooring so the cell just past the box is also checked:
            // MinX 2.3 and MaxX 3.6 scan x from 2 to 4.
            int maxX = MathU.FastFloor(entityAABB.MaxX + 1.0F);

            int minY = MathU.FastFloor(entityAABB.MinY);
            int maxY = MathU.FastFloor(entityAABB.MaxY + 1.0F);

            int minZ = MathU.FastFloor(entityAABB.MinZ);
            int maxZ = MathU.FastFloor(entityAABB.MaxZ + 1.0F);

            for (int x = minX; x <= maxX; x++)
            {
                for (int z = minZ; z <= maxZ; z++)
                {
                    // The scan starts one layer below the box so blocks in that layer can still
                    // add their collision boxes.
                    for (int y = minY - 1; y <= maxY; y++)
                    {
                        BlockData block = GetBlockData(x, y, z);
                        // Each block type adds only its own boxes that meet the entity box; ids
                        // that map to null add nothing.
                        Block.Block blk = GetBlock(block.Id);
                        if (blk != null)
                        {
                            blk.AddCollisionBoxesToList(this, block, x, y, z, entityAABB, _collidingBoundingBoxes);
                        }
                    }
                }
            }

            return _collidingBoundingBoxes;
        }

        public BlockMaterial GetBlockMaterial(int x, int y, int z)
        {
            Block.Block block = GetBlock(x, y, z);
            return block == null ? BlockMaterial.Air : block.Material;
        }

        public bool IsAnyLiquid(AABB entityAABB)
        {
            // The minimum is floored so the lowest overlapped cell is included on both sides of zero.
            int minX = MathU.FastFloor(entityAABB.MinX);
            // Upper bounds go through MathU.RoundToInt here instead of the floor-plus-one used in
            // GetCollidingBoundingBoxes, so the two scans can cover different cells.
            int maxX = MathU.RoundToInt(entityAABB.MaxX);

            int minY = MathU.FastFloor(entityAABB.MinY);
            int maxY = MathU.RoundToInt(entityAABB.MaxY);

            int minZ = MathU.FastFloor(entityAABB.MinZ);
            int maxZ = MathU.RoundToInt(entityAABB.MaxZ);

            for (int x = minX; x <= maxX; x++)
            {
                for (int y = minY; y <= maxY; y++)
                {
                    for (int z = minZ; z <= maxZ; z++)
                    {
                        Block.Block block = GetBlock(x, y, z);
                        if (block != null && block.Material.IsLiquid)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        private bool IsSurroundedBySolidsChunklet(IChunklet chunklet)
        {
            // A stub chunklet counts as enclosed, so it is never visible.
            if (chunklet.IsStub)
            {
                return true;
            }

            for (int i = 0, iMax = Vector3i.Directions.Length; i < iMax; i++)
            {
                Vector3i offset = chunklet.Position + Vector3i.Directions[i];
                // Neighbours below the bottom layer are skipped, so the floor never exposes a
                // chunklet; neighbours above the top or off the grid resolve to the solid stub.
                if (offset.Y < 0)
                {
                    continue;
                }
                if (!GetChunkletData(offset).IsSolid)
                {
                    return false;
                }
            }

            return true;
        }

        public static void InitHeight(int chunkletSize)
        {
            MaxChunkletY = chunkletSize;
        }

        public BlockData GetBlockData(Vector3i pos)
        {
            return GetBlockData(pos.X, pos.Y, pos.Z);
        }
    }
}
