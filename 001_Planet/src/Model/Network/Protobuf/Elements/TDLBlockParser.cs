/*
 * Packs block values into an int as bit fields and unpacks them again: the type sits in the low
 * bits, the data at bit 16 and the light at bit 24. It also converts block positions inside a
 * chunk to a single index and back.
 */
using Planet.Tools.Map;
using Planet.Model.Map;

namespace Planet.Model.Network.Protobuf.Elements
{
    class TDLBlockParser
    {
        private const int BlockLightOffset = 24;
        private const int BlockDataOffset = 16;
        
        public static byte ExtractType(int blockTdl)
        {
            // The cast to byte keeps only bits 0–7 of the masked value.
            return (byte) (blockTdl & 0xFFFF);
        }
        
        public static byte ExtractLight(int blockTdl)
        {
            return (byte) ((blockTdl >> BlockLightOffset) & 0xFF);
        }

        public static byte ExtractData(int blockTdl)
        {
            return (byte) ((blockTdl >> BlockDataOffset) & 0xFF);
        }
        
        public static Vector3i ExtractPosition(int blockId)
        {
            int x = blockId / (BlockDataOffset * Chunk.SIZE_Y);
            int y = blockId % (BlockDataOffset * Chunk.SIZE_Y) % Chunk.SIZE_Y;
            int z = blockId % (BlockDataOffset * Chunk.SIZE_Y) / Chunk.SIZE_Y;
            return new Vector3i(x, y, z);
        }
    
        public static int PackTDL(byte blockType, byte blockData, byte blockLight = 0)
        {
            // Example: type 5, data 2 and light 15 give 5 | 131072 | 251658240 = 251789317.
            // ExtractData then returns 2 and ExtractLight returns 15.
            return blockType | blockData << BlockDataOffset | blockLight << BlockLightOffset;
        }

        public static int PackPos(Vector3i localBlockPosition)
        {
            // Y takes the lowest SIZE_Y_BITS bits, Z comes next, and X starts at SIZE_YZ_BITS.
            // Each coordinate must fit its field or it spills into the next one.
            return localBlockPosition.Y + (localBlockPosition.Z << Chunk.SIZE_Y_BITS) +
                                          (localBlockPosition.X << Chunk.SIZE_YZ_BITS);
        }
    }
}
