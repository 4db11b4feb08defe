// Stand-in for the UI kit (NGUI): UIRoot, the top of a UI tree.
using UnityEngine;

/// <summary>
/// Marks the top of a UI tree. The kit scales this object to fit the screen; nothing is drawn here, so the scale is
/// left as it is, and anchors to the root (or to a camera) measure the screen as Screen.width x Screen.height pixels.
/// </summary>
public class UIRoot : MonoBehaviour
{
}
