/*
 * Glow object contract: SetActive toggles it, SetColor takes a Color32, and MeshRenderer exposes
 * its renderer.
 */
using UnityEngine;
using Uniject;
using System;

namespace Planet.View.Environment
{
    public interface IGlowGameObject
    {
        void            SetActive(bool state);
        void            SetColor(Color32 color);
        MeshRenderer    MeshRenderer { get; }
    }
}
