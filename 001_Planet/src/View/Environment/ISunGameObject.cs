/*
 * Sun object contract that mirrors the moon's scale, renderer and SetActive members and adds
 * SetColor with a Color32.
 */
using UnityEngine;
using Uniject;

namespace Planet.View.Environment
{
    public interface ISunGameObject
    {
        void                    SetActive(bool state);
        Vector3                 LocalScale { get; set; }
        MeshRenderer            MeshRenderer { get; }
        void                    SetColor(Color32 color);
    }
}
