/// <summary>
/// An enum to specify the orientation of the web view.
/// </summary>
public enum UniWebViewOrientation
{
    Portrait,
    LandScape,
}
