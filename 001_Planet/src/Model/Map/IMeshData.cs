/*
 * Declares mesh data held in vertex, UV and Color32 lists. Triangle indices are fetched per atlas,
 * and Initialize assigns a pool index together with a size. ToMesh overloads take a Unity Mesh and
 * a renderer and return a bool; one of them also gives an AtlasType out value. Rotate and
 * Translate take a Quaternion and a Vector3, and Disposing carries the mesh data itself.
 */
using System;
using System.Collections.Generic;
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.ChunkletMeshData;
using UnityEngine;

namespace Planet.Model.Map
{
	public interface IMeshData
	{
		List<Vector3> Vertices { get; }

		List<Vector2> Uv { get; }

        List<Color32> Colors { get; }

		int PoolIndex { get; }

		event Action<IMeshData> Disposing;

		List<int> GetIndices (IAtlas atlas);

		bool ToMesh (Mesh mesh, MeshRenderer renderer = null);

		void Rotate (Quaternion rotation);

		void Translate (Vector3 translate);

		void Prepare ();

		void Dispose ();

		void SetGrayscaledMaterials (IAtlasResources atlasResources);

		bool ToMesh (Mesh sharedMesh, MeshRenderer _renderer, out AtlasType atlasTypes);

		void Initialize (int size, int poolIndex);
	}
}
