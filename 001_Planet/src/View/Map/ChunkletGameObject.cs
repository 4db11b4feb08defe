/*
 * Shows one chunklet's mesh on a pooled map game object. Init places the object, and SetMesh fills
 * the shared mesh and reactivates the object. Disable, or putting the object back in the pool,
 * empties the mesh and hides the object. Destroy only raises the Dispose event for listeners.
 */
namespace Planet.View.Map {
	using System;
	using Model.Map;
	using Tools.Pool;
	using UnityEngine;
	using Planet.View.Game.Shared;

	public class ChunkletGameObject : RuntimeInstantiatedItem, IChunkletGameObject {
		public event System.Action<IChunkletGameObject> Dispose;

		[Uniject.Impl.Specify]
		private readonly MeshFilter _filter;

		[Uniject.Impl.Specify]
		private readonly MeshRenderer _renderer;

		private bool _isEmpty = true;

		public ChunkletGameObject([Uniject.Impl.Resource("Prefabs/Map/ChunkletGO", ScenePath = "Map")] Uniject.TestableGameObject obj, Mesh mesh)
			: base(obj) {
			_filter.sharedMesh = mesh;

			IsActive = true;
			AtlasTypes = Enums.AtlasType.None;
		}

		public Enums.AtlasType AtlasTypes { get; private set; }

		public bool IsActive { get; private set; }

		public bool IsEmpty { get { return _isEmpty; } }

		public void Destroy() { OnDisposed(); }

		public void Disable() {
			// Empties the mesh that was handed to the constructor instead of replacing it, so the
			// same mesh is refilled on the next SetMesh.
			_filter.sharedMesh.Clear(false);

			_isEmpty = true;
			Obj.SetActive(false);
			IsActive = false;
		}

		public void EnableRenderer(bool enable) { _renderer.enabled = enable; }

		public void Init(IChunklet chunklet) {
			// Shifting left by 4 multiplies each coordinate by 16, so chunklet (1, 2, 3) is placed
			// at (16, 32, 48).
			Obj.Transform.Position = new Vector3(chunklet.Position.X << 4, chunklet.Position.Y << 4, chunklet.Position.Z << 4);
		}

		public void SetMaterials(Material[] materials) { _renderer.materials = materials; }

		public void SetMesh(IMeshData meshData, IChunklet chunklet) {
			if (!Obj.activeSelf) {
				Obj.SetActive(true);
				IsActive = true;
			}
			if (meshData == null) {
				throw new ArgumentNullException("meshData");
			}

			Enums.AtlasType type;
			var result = meshData.ToMesh(_filter.sharedMesh, _renderer, out type);
			// A failed conversion marks the chunklet dirty. AtlasTypes keeps its earlier value
			// unless a type other than None comes back.
			if (!result) {
				chunklet.SetDirty();
			} else if (type != Enums.AtlasType.None) {
				AtlasTypes = type;
			}

			_isEmpty = _filter.sharedMesh.vertexCount == 0;
		}

		#region Poolable

		public void OnGetFromPool() {
			Obj.SetActive(true);
			EnableRenderer(true);

			_isEmpty = false;
			IsActive = true;
		}

		public void OnPutToPool() {
			Disable();
		}

		#endregion

		private void OnDisposed() {
			if (Dispose != null) {
				Dispose(this);
			}
		}
	}
}
