/*
 * Packs the state of one map cell into bytes. Data keeps metadata in its low five bits and three
 * render flags in its top bits. Light keeps block light in its high nibble and sky light in its
 * low nibble. A FacesMask byte sits alongside them. The flag bits match the masks BlockDataFactory
 * sets when it builds these values. The remaining properties sort the id into groups that
 * placement, destruction and collision checks rely on.
 */
namespace Planet.Model.Map.Block
{
    using System.Runtime.InteropServices;
    using Enums;

    /// <summary>
    /// Block Structure contains main info about opportunity of object to render and to collide.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    public struct BlockData
    {
        public byte FacesMask { get; set; }

        public byte Data { get; set; }

        public byte Light { get; set; }

        public byte Id { get; private set; }

        /// <summary>
        /// Low five bits, so metadata ranges from 0 to 31; bits 5 to 7 are the flags read below.
        /// </summary>
        public byte Metadata { get { return (byte)(Data & 0x1F); } }

        public bool IsBlockVisible
        {
            get { return (Data & 0x40) != 0; }
        }

        /// <summary>
        /// The solid bit is 0x80, so a cell with that bit clear, including one with Data 0, reads
        /// as transparent.
        /// </summary>
        public bool IsTransparent
        {
            get { return (Data & 0x80) == 0; }
        }

        public bool IsTransparentTexture
        {
            get { return (Data & 0x20) != 0; }
        }

        public bool IsPartlyTransparent
        {
            get { return Id == (byte) BlockIdEnum.RedFlower; }
        }

        public bool IsStub
        {
            get { return Id == (byte)BlockIdEnum.Stub; }
        }

        /// <summary>
        /// Block light lives in the high nibble; the setter keeps the sky nibble and drops bits
        /// above 15, e.g. setting 20 on Light 0x31 stores 4 and gives 0x41.
        /// </summary>
        public byte BlockLight
        {
            get { return (byte)(Light >> 4); }
            set
            {
                var facesMask = (byte)((value & 0x0F) << 4);
                Light = (byte)((Light & 0x0F) | facesMask);
            }
        }

        /// <summary>
        /// Sky light lives in the low nibble; the setter keeps block light and masks the value to 4
        /// bits.
        /// </summary>
        public byte SkyLight
        {
            get { return (byte)(Light & 0x0F); }
            set
            {
                var skyLight = (byte)(value & 0x0F);
                Light = (byte)((Light & 0xF0) | skyLight);
            }
        }

        /// <summary>
        /// Leaves Data and Light at 0; a call with only an id binds here rather than to the next
        /// constructor, whose defaults would set both light levels to 1.
        /// </summary>
        public BlockData(byte id) : this()
        {
            Id = id;
        }

        /// <summary>
        /// With the default blockLight 1 and skyLight 1, Light becomes 0x11, i.e. 17.
        /// </summary>
        public BlockData(byte id, byte data = 0, byte skyLight = 1, byte blockLight = 1) : this()
        {
            Id = id;
            Data = data;
            Light = (byte)((blockLight << 4) | skyLight);
        }

        /// <summary>
        /// A null block gives id 0; Light 17 means block light 1 and sky light 1.
        /// </summary>
        public BlockData(Block block, byte data = 0) : this()
        {
            Id = block != null ? block.Id : (byte)0;
            Data = data;
            Light = 17;
        }

        public BlockData(Block block, byte data, byte light) : this()
        {
            Id = block != null ? block.Id : (byte)0;
            Data = data;
            Light = light;
        }

        public bool IsEmpty
        {
            get { return Id == (byte)BlockIdEnum.Air; }
        }

        public bool IsLadder
        {
            get { return Id == (byte)BlockIdEnum.Ladder; }
        }

        public bool IsDoor
        {
            get
            {
                return Id == (byte)BlockIdEnum.WoodenDoor
                       || Id == (byte)BlockIdEnum.IronDoor
                       || Id == (byte)BlockIdEnum.SpruceDoor
                       || Id == (byte)BlockIdEnum.BirchDoor
                       || Id == (byte)BlockIdEnum.JungleDoor;
            }
        }

        /// <summary>
        /// Air, fluids, stubs and fire cannot be destroyed; IsIndestructible is a separate check
        /// that covers only bedrock.
        /// </summary>
        public bool IsDestroyable
        {
            get { return !(IsEmpty || IsFluid || IsStub || Id == (byte)BlockIdEnum.Fire); }
        }

        public bool IsIndestructible
        {
            get { return Id == (byte)BlockIdEnum.Bedrock; }
        }

        public bool IsFluid
        {
            get { return Id == (byte)BlockIdEnum.Water || Id == (byte) BlockIdEnum.DynamicWater || Id == (byte) BlockIdEnum.Lava || Id == (byte) BlockIdEnum.DynamicLava; }
        }

        public bool IsCrossBlock
        {
            get
            {
                return Id == (byte)BlockIdEnum.Torch
                       || Id == (byte)BlockIdEnum.Grass
                       || Id == (byte)BlockIdEnum.BirchSapling
                       || Id == (byte)BlockIdEnum.PineSapling
                       || Id == (byte)BlockIdEnum.OakSapling
                       || Id == (byte)BlockIdEnum.SpruceSapling
                       || Id == (byte)BlockIdEnum.MushroomRed
                       || Id == (byte)BlockIdEnum.YellowFlower
                       || Id == (byte)BlockIdEnum.RedFlower
                       || Id == (byte)BlockIdEnum.JungleSapling
                       || Id == (byte)BlockIdEnum.Roses
                       || Id == (byte)BlockIdEnum.Sunflower
                       || Id == (byte)BlockIdEnum.Sensor
                       || Id == (byte)BlockIdEnum.BlueFlower
                       || Id == (byte)BlockIdEnum.MushroomRule;
            }
        }

        public bool IsObstacle
        {
            get
            {
                // TNT is only passable with metadata 0; a portal is stepped into.
                return !(IsEmpty || IsFluid || IsCrossBlock || IsLadder || (Id == (byte) BlockIdEnum.TNT && Metadata == 0) || Id == (byte)BlockIdEnum.Fire || Id == (byte)BlockIdEnum.Portal);
            }
        }
    }
}
