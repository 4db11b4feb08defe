/// <summary>
/// An enum for specifying the alignment of the web view.
/// </summary>
public enum UniWebViewTransitionEdge
{
    /// <summary>
    /// None is 0, the value an unassigned field of this type holds.
    /// </summary>
    None,
    Top,
    Left,
    Bottom,
    Right,
}
