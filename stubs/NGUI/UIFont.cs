// Stand-in for the UI kit (NGUI): UIFont, a bitmap font asset labels can use.
using UnityEngine;

/// <summary>A bitmap font: its name and material. Nothing is drawn.</summary>
public class UIFont : MonoBehaviour
{
    [SerializeField] Material mMat;
    public Material material { get => mMat; set => mMat = value; }
}
