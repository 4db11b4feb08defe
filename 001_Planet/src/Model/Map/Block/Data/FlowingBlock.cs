using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Map.Block.Material;
using Planet.Service.Map;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    /// <summary>
    /// Water or lava. The low three bits of the metadata are the flow level (0 at a source, 7 at
    /// the thinnest edge) and bit 3 marks liquid falling from above. A liquid put on the map
    /// spreads at once into the empty cells around it: straight down as falling liquid, else
    /// sideways one level thinner, as far as level 7.
    /// </summary>
    public class FlowingBlock : Block
    {
        public const byte MaxLevel = 7;
        public const byte Falling = 8;

        private readonly byte _flowingId;

        public FlowingBlock(byte id, BlockMaterial material, byte flowingId) : base(id, material)
        {
            _flowingId = flowingId;
            IsCube = false;
            IsSolid = false;
            // Water dims light that passes it; lava lets none through.
            LightOpacity = (byte)(material.IsTransparent ? 3 : 15);
        }

        /// <summary>
        /// The id of this liquid when it flows.
        /// </summary>
        public byte FlowingId
        {
            get { return _flowingId; }
        }

        public bool IsStill
        {
            get { return Id != _flowingId; }
        }

        public override void InitBuilder(IBlockBuilderFactory blockBuilderFactory)
        {
            BlockBuilder = blockBuilderFactory.CreateFlowingBuilder();
            Vertices = BlockBuilder.Vertices;
        }

        /// <summary>
        /// A source or falling liquid fills its cell; flowing liquid is one ninth lower for each
        /// level.
        /// </summary>
        public override Vector3 GetSize(byte metaData)
        {
            if ((metaData & Falling) != 0)
            {
                return Vector3.one;
            }

            return new Vector3(1f, 1f - ((metaData & MaxLevel) + 1) / 9f, 1f);
        }

        /// <summary>
        /// A cell next to the liquid that has become empty is filled from it.
        /// </summary>
        public override void OnNeighborBlockChange(IBlocksProcessService blockProcessService, IMap map, Vector3i position,
            Vector3i direction)
        {
            if (direction == Vector3i.Down || !CanFlowInto(map, position))
            {
                return;
            }

            Vector3i liquidPosition = position + direction;
            Spread(blockProcessService, map, liquidPosition, map.GetBlockData(liquidPosition).Metadata);
        }

        /// <summary>
        /// Spreads the liquid at blockPos into the empty cells around it.
        /// </summary>
        public void Spread(IBlocksProcessService blockProcessService, IMap map, Vector3i blockPos, byte metaData)
        {
            Vector3i below = blockPos + Vector3i.Down;
            if (below.Y >= 0 && CanFlowInto(map, below))
            {
                blockProcessService.PutBlockData(_flowingId, Falling, below, false);
                return;
            }

            int level = (metaData & Falling) != 0 ? 0 : metaData & MaxLevel;
            if (level >= MaxLevel)
            {
                return;
            }

            var next = (byte)(level + 1);
            for (int i = 0; i < Vector3i.Directions.Length; i++)
            {
                Vector3i direction = Vector3i.Directions[i];
                if (direction.Y != 0)
                {
                    continue;
                }

                Vector3i side = blockPos + direction;
                if (CanFlowInto(map, side) || IsThinnerFlow(map, side, next))
                {
                    blockProcessService.PutBlockData(_flowingId, next, side, false);
                }
            }
        }

        /// <summary>
        /// Flowing liquid of this kind that is thinner than the given level is raised to it, so
        /// each cell ends at its level from the nearest source whatever order the cells fill in.
        /// </summary>
        private bool IsThinnerFlow(IMap map, Vector3i position, byte level)
        {
            BlockData data = map.GetBlockData(position);
            return data.Id == _flowingId && (data.Metadata & Falling) == 0 && (data.Metadata & MaxLevel) > level;
        }

        /// <summary>
        /// Liquid runs into air and into blocks it washes away, but not into a loaded chunk's
        /// missing neighbours.
        /// </summary>
        private static bool CanFlowInto(IMap map, Vector3i position)
        {
            BlockData data = map.GetBlockData(position);
            if (data.IsStub)
            {
                return false;
            }

            if (data.IsEmpty)
            {
                return true;
            }

            Block block = map.GetBlock(data.Id);
            return block != null && block.Material.ReplaceableByLiquid && !data.IsFluid;
        }
    }
}
