using System;
using Planet.Model.Map.Block;
using Planet.Model.Map.Block.Builder;
using Planet.Tools.Map;

namespace Planet.Model.Map.ChunkletMeshData
{
    /// <summary>
    /// Builds the mesh data of a chunklet from its blocks: for every visible block the faces it
    /// shows are found and its builder adds them, in chunklet-local coordinates. A light-only build
    /// adds just the vertex colours, in the same order, for the mesh already shown.
    /// </summary>
    public class ChunkletBuilder : IChunkletBuilder
    {
        private readonly IMap _map;
        private readonly IBlockSet _blockSet;
        private readonly IMeshDataFactory _meshDataFactory;

        public ChunkletBuilder(IMap map, IBlockSet blockSet, IMeshDataFactory meshDataFactory)
        {
            _map = map;
            _blockSet = blockSet;
            _meshDataFactory = meshDataFactory;
        }

        public void Build(IChunklet chunklet, Action<IMeshData, IChunklet, bool> callback, bool onlyLight = false,
            bool isPriority = false)
        {
            IMeshData mesh = BuildMeshData(chunklet, onlyLight);
            if (callback != null)
            {
                callback(mesh, chunklet, isPriority);
            }
        }

        /// <summary>
        /// The mesh data of one chunklet; empty when the chunklet or its chunk has no blocks.
        /// </summary>
        public IMeshData BuildMeshData(IChunklet chunklet, bool onlyLight)
        {
            IChunk chunk = _map.GetChunk((Vector2i)chunklet.Position);
            if (chunklet.IsDisposed || chunklet.IsEmpty || chunk.IsStub || chunk.IsDisposed)
            {
                return _meshDataFactory.Create();
            }

            int baseY = chunklet.Position.Y << 4;
            int estimate = (Chunklet.BLOCKS_COUNT - chunklet.EmptyBlocksCount) * 4;
            IMeshData mesh = _meshDataFactory.Create(Math.Min(estimate, 16000));
            Vector2i chunkPosition = chunk.Position;
            for (int x = 0; x < Chunklet.SIZE; x++)
            {
                for (int y = 0; y < Chunklet.SIZE; y++)
                {
                    int chunkY = baseY + y;
                    if (chunkY >= Chunk.SIZE_Y)
                    {
                        break;
                    }

                    for (int z = 0; z < Chunklet.SIZE; z++)
                    {
                        BlockData blockData = chunk.GetBlockData(x, chunkY, z);
                        if (blockData.IsEmpty || blockData.IsStub)
                        {
                            continue;
                        }

                        Block.Block block = _blockSet[blockData.Id];
                        if (block == null)
                        {
                            continue;
                        }

                        Vector3i worldPos = Chunk.ToWorldPosition(chunkPosition, x, chunkY, z);
                        int vertexCount;
                        blockData.FacesMask = block.GetVisibleFaces(blockData, worldPos, _map, out vertexCount);
                        block.Build(new Vector3i(x, y, z), worldPos, _map, mesh, onlyLight, blockData, block);
                    }
                }
            }

            return mesh;
        }
    }
}
