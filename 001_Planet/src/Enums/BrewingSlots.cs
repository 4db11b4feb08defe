namespace Planet.Enums
{
    /// <summary>
    /// The slots of a brewing stand, numbered as the server's inventory list: the ingredient
    /// (source) slot, the three potion results, then the fuel.
    /// </summary>
    public enum BrewingSlots
    {
        Source = 0,
        Ingredient = Source,
        Result0 = 1,
        Result1 = 2,
        Result2 = 3,
        Fuel = 4
    }
}
