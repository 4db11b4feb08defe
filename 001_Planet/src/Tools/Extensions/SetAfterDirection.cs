namespace Planet.Tools.Extensions
{
    /// <summary>
    /// Where SetAfter places a component relative to the previous one.
    /// </summary>
    public enum SetAfterDirection
    {
        Top,
        Bottom,
        Left,
        Right
    }
}
