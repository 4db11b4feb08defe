/*
 * Declares a chunk button that raises Clicked with itself and LongPressed with a chunk position,
 * and holds a rent status and a selection flag.
 */
using System;
using Planet.Enums.View;
using Planet.View.Game.Shared;
using Planet.Tools.Map;
using Uniject;
using UnityEngine;

namespace Planet.View.RentChunkView
{
	public interface IChunkButton : ITestableComponent, IRuntimeInstantiatedItem 
    {
        event Action<IChunkButton> Clicked;
        event Action<Vector2i> LongPressed;

        ChunkRentStatus Rentability { get; set; }
        bool Selected { get; set; }

        void Initialize(ITransform buttonsContainer, Vector2i chunkPosition, Vector3 screeenPosition, float size);
    }
}
