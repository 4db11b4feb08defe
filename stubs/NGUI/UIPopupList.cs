// Stand-in for the UI kit (NGUI): UIPopupList, a drop-down list (here only where it opens).
using UnityEngine;

/// <summary>A drop-down list. The client draws its own drop-downs and uses only the opening side.</summary>
public class UIPopupList : MonoBehaviour
{
    public enum Position { Auto, Above, Below }

    public Position position = Position.Auto;
}
