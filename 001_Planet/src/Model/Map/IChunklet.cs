/*
 * Declares a chunklet. It is placed at a Vector3i position and created for a chunk through
 * IChunkletFactory. It tracks empty and solid block counts, emptiness, visibility and nearness to
 * the player, and it owns an IChunkletGameObject set through SetChunkletGameObject. Its rebuild
 * state is read as a DirtyStatus. SetDirty, SetLightDirty and SetPriorityDirty are separate calls,
 * and ChangeDirtyState and ChunkletBuild report state changes and builds with the chunklet
 * attached.
 */
using System;
using Planet.Enums;
using Planet.Tools.Map;
using Planet.View.Map;
using UnityEngine;

// ReSharper disable InvalidXmlDocComment

namespace Planet.Model.Map
{
	public interface IChunklet
	{
		/// <summary>
		/// Carries the chunklet's Vector3i position and the new near-player bool.
		/// </summary>
		event Action<Vector3i, bool> NearPlayerStateChanged;

		IChunkletGameObject ChunkletGo { get; }

		DirtyStatus Dirty { get; }

		int EmptyBlocksCount { get; set; }

		bool HasBlockOnHeightMap { get; set; }

		bool IsBuilding { get; set; }

		bool IsDisposed { get; }

		bool IsEmpty { get; }

		bool IsMeshEmpty { get; }

		bool IsSolid { get; }

		bool IsStub { get; }

		bool NearPlayer { get; set; }

		Vector3i Position { get; }

		int SolidBlocksCount { get; set; }

		bool IsVisible { get; set; }

		event Action<IChunklet> ChangeDirtyState;

		event Action<DirtyStatus, IChunklet> ChunkletBuild;

		Bounds Bounds { get; }

		void CheckChunkletToBuild ();

		void Disable ();

		void Dispose ();

		void Enable ();

		void Hide ();

		void SetChunkletGameObject (IChunkletGameObject chunkletGameObject);

		void SetDirty ();

		void SetLightDirty ();

		void SetMaterials (Material[] materials);

		void SetPriorityDirty ();
	}
}
