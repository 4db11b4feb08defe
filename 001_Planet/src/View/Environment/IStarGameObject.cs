/*
 * Star object contract: a mesh filter, an ITransform and a settable local scale, with Destroy for
 * removal.
 */
using UnityEngine;
using Uniject;

namespace Planet.View.Environment
{
    public interface IStarGameObject
    {        
        MeshFilter              MeshFilter { get; }
        void                    Destroy();
        ITransform              Transform { get; }
        Vector3                 LocalScale { get; set; }

    }
}
