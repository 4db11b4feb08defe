/*
 * Moon object contract exposing its mesh renderer and a settable local scale, with SetActive to
 * toggle it.
 */
using UnityEngine;
using Uniject;

namespace Planet.View.Environment
{
    public interface IMoonGameObject
    {
        MeshRenderer            MeshRenderer { get; }
        Vector3                 LocalScale { get; set; }
        void                    SetActive(bool state);
    }
}
