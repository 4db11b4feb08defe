/*
 * Creates BlockData values and sets their Data flag bits from the block definitions in an
 * IBlockSet. A block gets the solid bit unless it is transparent, the transparent-texture bit when
 * its texture is transparent, and the visible bit whenever it is found. The overloads differ in
 * how they treat air, ids missing from the set, and light.
 */
namespace Planet.Model.Map.Block
{
    using Enums;

    public class BlockDataFactory : IBlockDataFactory
    {
        /// <summary>
        /// These bit values are the ones BlockData reads: 128 clear means IsTransparent, 64 is
        /// IsBlockVisible, and 32 is IsTransparentTexture.
        /// </summary>
        public const byte SolidBlockMask = 128;

        public const byte VisibleBlockMask = 64;

        public const byte TransparentTextureMask = 32;

        private readonly IBlockSet _blockSet;

        /// <summary>
        /// Shared stub cell with no flag bits, so it reads as transparent and not visible; light is
        /// 1 and 1.
        /// </summary>
        public static readonly BlockData StubBlockData = new BlockData((byte)BlockIdEnum.Stub, data: 0);

        public BlockDataFactory(IBlockSet blockSet)
        {
            _blockSet = blockSet;
        }

        /// <summary>
        /// Air keeps Data 0; an id the set doesn't know gets only the transparent-texture bit, so
        /// faces of a different neighbouring block are still drawn against it.
        /// </summary>
        public BlockData CreateBlockData(byte blockId)
        {
            byte data = 0;
            if (blockId != (byte)BlockIdEnum.Air)
            {
                Block block = _blockSet[blockId];
                if (block != null)
                {
                    if(!block.IsTransparent)
                        data |= SolidBlockMask;

                    if (block.IsTransparentTexture)
                        data |= TransparentTextureMask;

                    data |= VisibleBlockMask;
                }
                else
                {
                    data |= TransparentTextureMask;
                }
            }
            return new BlockData(blockId, data, 1, 1);
        }

        /// <summary>
        /// Flags are OR-ed into the caller's data, so metadata bits are kept and bits already set
        /// are never cleared.
        /// </summary>
        public BlockData CreateBlockData(byte blockId, byte data, byte skyLight, byte blockLight)
        {
            if (blockId != (byte)BlockIdEnum.Air)
            {
                Block block = _blockSet[blockId];
                if (block != null)
                {
                    if(!block.IsTransparent)
                        data |= SolidBlockMask;

                    if (block.IsTransparentTexture)
                        data |= TransparentTextureMask;

                    data |= VisibleBlockMask;
                }
                else
                {
                    data |= TransparentTextureMask;
                }
            }
            return new BlockData(blockId, data, skyLight, blockLight);
        }

        /// <summary>
        /// Needs a non-null block; unlike the id overloads, air gets the transparent-texture bit
        /// here, and the result has Light 17.
        /// </summary>
        public BlockData CreateBlockData(Block block, byte data = 0)
        {
            var blockId = block.Id;
            if (blockId != (byte)BlockIdEnum.Air)
            {
                if(!block.IsTransparent)
                    data |= SolidBlockMask;

                if (block.IsTransparentTexture)
                    data |= TransparentTextureMask;

                data |= VisibleBlockMask;
            }
            else
            {
                data |= TransparentTextureMask;
            }
            return new BlockData(block, data);
        }

        /// <summary>
        /// There is no air check here; if the set has no block for the id, data passes through
        /// unchanged and the BlockData constructor stores id 0.
        /// </summary>
        public BlockData CreateBlockData(byte blockId, byte data, byte light)
        {
            Block block = _blockSet[blockId];
            if (block != null)
            {
                if(!block.IsTransparent)
                    data |= SolidBlockMask;

                if (block.IsTransparentTexture)
                    data |= TransparentTextureMask;

                data |= VisibleBlockMask;
            }
            return new BlockData(block, data, light);
        }
    }
}
