namespace Planet.Model.Map.Item.Data.Potion
{
    /// <summary>
    /// Parameter names of the analytics events about potions.
    /// </summary>
    public enum PropertyName
    {
        Potion
    }
}
