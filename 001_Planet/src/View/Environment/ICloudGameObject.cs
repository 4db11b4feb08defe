/*
 * Cloud object contract exposing its mesh filter, renderer and settable local position. Translate
 * shifts it by three offsets, SetColor tints it with a Color32, and Destroy ends it.
 */
using UnityEngine;
using Uniject;

namespace Planet.View.Environment
{
    public interface ICloudGameObject
    {
        MeshFilter              MeshFilter { get; }
        MeshRenderer            Renderer { get; }
        Vector3                 LocalPosition { get; set; }
        
        void                    Destroy();
        void                    Translate(float x, float y, float z);
        void                    SetColor(Color32 color);        
    }
}
