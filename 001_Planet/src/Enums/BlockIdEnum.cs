namespace Planet.Enums
{
    /// <summary>
    /// Block type ids as the server sends them in chunk data. Names that share a value are kinds of
    /// one block told apart by metadata (the saplings, the red flowers); Stub is never sent and
    /// marks a cell of a chunk that has not loaded.
    /// </summary>
    public enum BlockIdEnum : byte
    {
        Air = 0,
        OakSapling = 6,
        SpruceSapling = 6,
        BirchSapling = 6,
        JungleSapling = 6,
        PineSapling = 6,
        Bedrock = 7,
        DynamicWater = 8,
        Water = 9,
        DynamicLava = 10,
        Lava = 11,
        Grass = 31,
        YellowFlower = 37,
        RedFlower = 38,
        Roses = 38,
        BlueFlower = 38,
        MushroomRule = 39,
        MushroomRed = 40,
        TNT = 46,
        Torch = 50,
        Fire = 51,
        Chest = 54,
        WoodenDoor = 64,
        Ladder = 65,
        Portal = 90,
        IronDoor = 71,
        HugeBrownMushroom = 99,
        Sensor = 132,
        Sunflower = 175,
        SpruceDoor = 193,
        BirchDoor = 194,
        JungleDoor = 195,
        Stub = 255
    }
}
