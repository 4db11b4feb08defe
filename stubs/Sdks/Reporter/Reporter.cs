// Stand-in for the in-game log viewer asset (Reporter) that the client's ReporterGUI draws.
using UnityEngine;

/// <summary>
/// The log viewer component. There is no screen to draw on here and every log line already goes
/// to the console through the engine stand-in's Debug, so drawing shows nothing.
/// </summary>
public class Reporter : MonoBehaviour
{
    /// <summary>Called from ReporterGUI.OnGUI to draw the viewer: draws nothing.</summary>
    public void OnGUIDraw()
    {
    }
}
