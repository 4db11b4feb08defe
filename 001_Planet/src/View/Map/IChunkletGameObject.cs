/*
 * Declares the pooled, testable chunklet game object: initialized from a chunklet, given mesh data
 * and materials, toggled, destroyed, and reporting its state.
 */
using Planet.Model.Map;
using Planet.Tools.Pool;
using Planet.View.Game.Shared;
using Uniject;
using Uniject.Interface;
using UnityEngine;
using System;
using Planet.Enums;

namespace Planet.View.Map
{
	/// <summary>
	/// IChunkletGameObject represents Chunklet composite GameObject.
	/// </summary>
	public interface IChunkletGameObject : ITestableComponent, IPoolable
	{
        /// <summary>
        /// The new modifier hides an inherited Dispose member with this event, which is typed by
        /// IChunkletGameObject.
        /// </summary>
        new event Action<IChunkletGameObject> Dispose;

        bool IsEmpty { get; }
        bool IsActive { get; }
        AtlasType AtlasTypes { get; }

        void Disable();
        
        void SetMesh(IMeshData meshData, IChunklet chunklet);
        void Destroy();
        void Init(IChunklet chunklet);
        void EnableRenderer(bool enable);
        void SetMaterials(Material[] materials);
    }
}
