// Stand-in for the UI kit (NGUI): UIDrawCall, here only its clipping modes (nothing is drawn).
using UnityEngine;

/// <summary>The kit's draw-call batch. Nothing is drawn here; only the clipping modes panels use are kept.</summary>
public class UIDrawCall : MonoBehaviour
{
    public enum Clipping { None = 0, TextureMask = 1, SoftClip = 3, ConstrainButDontClip = 4 }
}
