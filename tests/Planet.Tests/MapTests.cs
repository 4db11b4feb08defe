// Tests of the map model: chunk data from the server read into blocks, light, flowing liquids, and
// blocks put and removed, through the client's chunk content provider, map, chunks and block
// process service.
using System;
using System.Collections.Generic;
using GameServer;
using Planet.Controller.Map;
using Planet.Enums;
using Planet.Extensions.Map;
using Planet.Model.Atlas;
using Planet.Model.Map;
using Planet.Model.Map.Block;
using Planet.Service.ChunkContent;
using Planet.Service.Map;
using Planet.Service.Network;
using Planet.Tools.Map;
using protocol;
using Uniject.Interface;
using Xunit;

namespace Planet.Tests
{
    // Chunk height and the chunklet count are static in the client, so these tests share the engine collection.
    [Collection("Engine")]
    public class MapTests
    {
        private const byte Stone = 1;
        private const byte Torch = 50;
        private const byte StillWater = 9;
        private const byte FlowingWater = 8;

        /// <summary>
        /// The server's world, whose chunk (0, 0) is sent to the client in the constructor and is
        /// also read back as the expected planes in ChunkDataIsReadIntoBlocksAndBack.
        /// </summary>
        private readonly World _world = new World(false);
        private readonly Map _map;
        private readonly IChunk _chunk;
        private readonly BlocksProcessService _blocksProcessService;

        /// <summary>
        /// xUnit makes a new instance for each test, so each test starts from a freshly loaded
        /// chunk and its own map, provider and block process service.
        /// </summary>
        public MapTests()
        {
            // Chunk and map heights are static, so they are set before any map, provider or chunk
            // is made here; shifting by 4 divides by 16, so a chunk height of 256 would give 16
            // chunklets.
            Chunk.InitHeight(World.ChunkHeight);
            Map.InitHeight(World.ChunkHeight >> 4);

            var blockSet = new TableBlockSet(new BlockFactory());
            _map = new Map(blockSet);
            _map.Init(Vector2i.Zero, Vector2i.Zero, 0);

            var processEventService = new ProcessEventService();
            var provider = new ChunkContentProvider(processEventService, new ChunkContentFactory(),
                new BlockDataFactory(blockSet), new ChunkletsOfChunk(), _map);
            provider.PreCalculate();
            _map.SetChunk(provider.Create(Vector2i.Zero));
            // Subscribed after Create and before the chunk data event, so the chunk filled by that
            // event is marked ready, which ChunkDataIsReadIntoBlocksAndBack checks.
            provider.ChunkSet += chunk => chunk.IsReady = true;

            // The chunk as the server sends it: bedrock, stone, dirt, grass at y 7, air above.
            processEventService.ProcessChunkDataEvent(Vector2i.Zero, new pChunkDataEvent
            {
                chunk_position = new pChunkPosition { x = 0, z = 0 },
                packed_tdls = _world.Packed((0, 0))
            });
            // Fetched only after the data event has been processed, so it is the chunk that holds
            // the server's blocks.
            _chunk = _map.GetChunk(Vector2i.Zero);

            _blocksProcessService = new BlocksProcessService(_map, blockSet, new BlockDataFactory(blockSet),
                new LightCalculationService(), null);
        }

        [Fact]
        public void ChunkDataIsReadIntoBlocksAndBack()
        {
            Assert.True(_chunk.IsReady);
            // The packed planes lie one after another: ids from index 0, metadata from
            // BlocksCount, light from twice BlocksCount, each at the same per-block offset.
            byte[] planes = _world.Chunk((0, 0));
            // Samples x 0, 5, 10 and 15, z 0, 3, 6, 9, 12 and 15, and y 0 to 11, which covers the
            // ground and the first air above the grass.
            for (int x = 0; x < 16; x += 5)
            {
                for (int z = 0; z < 16; z += 3)
                {
                    for (int y = 0; y < 12; y++)
                    {
                        int index = World.Index(x, y, z);
                        BlockData block = _map.GetBlockData(x, y, z);
                        Assert.Equal(planes[index], block.Id);
                        Assert.Equal(planes[World.BlocksCount + index], block.Metadata);
                        Assert.Equal(planes[2 * World.BlocksCount + index], block.Light);
                    }

                    // The height map keeps one above the column's top solid block, the grass at 7.
                    Assert.Equal(8, _chunk.HeightMap[x][z]);
                }
            }

            // Y 4 lies below the grass at 7 and is solid; y 9 lies above it and is air.
            Assert.False(_map.GetBlockData(3, 4, 3).IsTransparent);
            Assert.True(_map.GetBlockData(3, 9, 3).IsEmpty);
        }

        [Fact]
        public void TorchLightSpreadsAlongATunnel()
        {
            // A tunnel dug through the stone at y 3, from x 2 to x 9.
            for (int x = 2; x <= 9; x++)
            {
                // The cells are dug out first so the torch's light has air to spread through;
                // stone takes none.
                _blocksProcessService.RemoveBlockData(new Vector3i(x, 3, 8), false);
            }

            _blocksProcessService.PutBlockData(Torch, BlocksDataValue.TorchOnFloor, new Vector3i(2, 3, 8), false);

            // Light drops by one per cell from 14 at the torch: x 3 is one cell away and gets 13,
            // x 9 is seven away and gets 14 - 7 = 7.
            Assert.Equal(14, _map.GetSavedLight(LightType.Block, 2, 3, 8));
            Assert.Equal(13, _map.GetSavedLight(LightType.Block, 3, 3, 8));
            Assert.Equal(7, _map.GetSavedLight(LightType.Block, 9, 3, 8));
            // Stone takes no light, and no sky reaches under the ground.
            Assert.Equal(0, _map.GetSavedLight(LightType.Block, 2, 4, 8));
            Assert.Equal(0, _map.GetSavedLight(LightType.Sky, 5, 3, 8));

            // Removing the torch takes back all the light it spread, down the whole tunnel.
            _blocksProcessService.RemoveBlockData(new Vector3i(2, 3, 8), false);

            Assert.Equal(0, _map.GetSavedLight(LightType.Block, 2, 3, 8));
            Assert.Equal(0, _map.GetSavedLight(LightType.Block, 6, 3, 8));
        }

        [Fact]
        public void WaterFallsAndSpreadsOneLevelThinnerPerCell()
        {
            // Water put at y 10 over grass at 7 falls through y 9 and y 8 as flowing water with
            // metadata 8.
            _blocksProcessService.PutBlockData(StillWater, 0, new Vector3i(8, 10, 8), false);

            BlockData falling = _map.GetBlockData(8, 9, 8);
            Assert.Equal(FlowingWater, falling.Id);
            Assert.Equal(8, falling.Metadata);
            Assert.Equal(FlowingWater, _map.GetBlockData(8, 8, 8).Id);

            // On the grass the water runs sideways, one level thinner per cell, to level 7.
            Assert.Equal(1, _map.GetBlockData(9, 8, 8).Metadata);
            Assert.Equal(3, _map.GetBlockData(8, 8, 11).Metadata);
            Assert.Equal(2, _map.GetBlockData(7, 8, 9).Metadata);
            Assert.Equal(7, _map.GetBlockData(15, 8, 8).Metadata);
            // (12, 8, 12) is four plus four = 8 cells away, past level 7, so the water stops short
            // of it.
            Assert.True(_map.GetBlockData(12, 8, 12).IsEmpty);
            // It does not climb or run above the ground.
            Assert.True(_map.GetBlockData(9, 9, 8).IsEmpty);
        }

        [Fact]
        public void BlockPutAndRemovedUpdatesMapHeightAndSkyLight()
        {
            var position = new Vector3i(5, 8, 5);
            // Open sky above the grass gives full sky light 15 at y 8.
            Assert.Equal(15, _map.GetSavedLight(LightType.Sky, 5, 8, 5));

            _blocksProcessService.PutBlockData(Stone, 0, position, false);

            Assert.Equal(Stone, _map.GetBlockData(position).Id);
            // The height map holds one above the top solid block, so stone at y 8 lifts it from 8
            // to 9.
            Assert.Equal(9, _chunk.HeightMap[5][5]);
            Assert.Equal(0, _map.GetSavedLight(LightType.Sky, 5, 8, 5));
            // Y 8 falls in the lowest chunklet, so that chunklet is marked dirty.
            Assert.Equal(DirtyStatus.Dirty, _chunk.Chunklets[0].Dirty);

            _blocksProcessService.RemoveBlockData(position, false);

            Assert.True(_map.GetBlockData(position).IsEmpty);
            Assert.Equal(8, _chunk.HeightMap[5][5]);
            Assert.Equal(15, _map.GetSavedLight(LightType.Sky, 5, 8, 5));
        }

        [Fact]
        public void WorldPositionSplitsIntoChunkAndPlaceInsideIt()
        {
            // Below zero a position lies in chunk -1, counted from that chunk's low corner.
            var position = new Vector3i(17, 5, -1);

            // Positions split by 16 with rounding down: x 17 is chunk 1 at local 1, and z -1 is
            // chunk -1 at local 15, not chunk 0.
            Assert.Equal(new Vector2i(1, -1), position.ToChunkPosition());
            Assert.Equal(new Vector3i(1, 5, 15), position.ToLocalPosition());
            Assert.Equal(position, Chunk.ToWorldPosition(position.ToChunkPosition(), position.ToLocalPosition()));
        }

        /// <summary>
        /// The client's block table and stub block, without textures or meshes, which these tests
        /// do not draw.
        /// </summary>
        private class TableBlockSet : IBlockSet
        {
            /// <summary>
            /// One slot per byte-sized block id, so any id read from the byte planes indexes it
            /// directly.
            /// </summary>
            private readonly Block[] _blocks = new Block[256];

            public TableBlockSet(IBlockFactory factory)
            {
                // Each IBlockFactory method is invoked with no arguments and its block stored
                // under its own id; a later block with the same id replaces an earlier one.
                foreach (var method in typeof(IBlockFactory).GetMethods())
                {
                    var block = (Block)method.Invoke(factory, null);
                    _blocks[block.Id] = block;
                }

                // The stub goes in last, so it replaces any factory block that shares its id.
                Block stub = BlockSet.CreateStubBlock();
                _blocks[stub.Id] = stub;
            }

            /// <summary>
            /// Ids outside 0 to 255 give null rather than throwing, and IsPresent relies on that.
            /// </summary>
            public Block this[int id] => id >= 0 && id < _blocks.Length ? _blocks[id] : null;

            /// <summary>
            /// Lookup by name always gives null; these tests look blocks up by id alone.
            /// </summary>
            public Block this[string name] => null;

            public int BlocksCount => _blocks.Length;

            public bool IsPresent(int id) => this[id] != null;

            public IAtlasResources AtlasResources => null;

            public IList<IReleasable> Release() => new List<IReleasable>();
        }

        /// <summary>
        /// Makes each chunk's chunklets with the client's chunklet factory; nothing is drawn.
        /// </summary>
        private class ChunkletsOfChunk : IChunkletsController
        {
            private readonly ChunkletFactory _factory = new ChunkletFactory();

            public bool IsAllInitialChunksBuilt { get; set; }

            public event Action<Vector3i> ChunkletBuiltFinished;

            public event Action<Vector3i, bool> ChunkletNearPlayerStateChanged;

            public IChunklet[] CreateChunklets(IChunk chunk)
            {
                // One chunklet per vertical slot up to Map.MaxChunkletY, each at the chunk's X and
                // Z with its slot as y, so the count follows the height set in the constructor.
                var chunklets = new IChunklet[Map.MaxChunkletY];
                for (int y = 0; y < chunklets.Length; y++)
                {
                    chunklets[y] = _factory.CreateChunklet(new Vector3i(chunk.Position.X, y, chunk.Position.Z), chunk);
                }

                return chunklets;
            }

            /// <summary>
            /// Building does nothing, so a put or removed block only marks chunklets dirty and
            /// never makes meshes.
            /// </summary>
            public void BuildChunklet(IChunklet chunklet)
            {
            }

            public void Destroy()
            {
            }

            public void Reset()
            {
            }

            public void EnableChunkletsRenderer(bool enable)
            {
            }

            public void Initialize(int loadRadius, Vector3i playerChunkletPosition)
            {
            }

            public void ResizeMap(uint loadDiameter)
            {
            }

            public void HighlightPlayersRentedChunks(bool enable)
            {
            }

            public void UpdateLOD(Vector3i playerChunkletPosition)
            {
            }
        }
    }
}
