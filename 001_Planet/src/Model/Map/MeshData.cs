/*
 * Collects vertices, UVs, colors and one triangle list per atlas type, then uploads them to a
 * Unity Mesh with one submesh per atlas type in ascending atlas order, and gives the matching
 * materials to a renderer. Builders call GetIndices for each atlas while adding geometry. ToMesh
 * calls Prepare, uploads, then Dispose, which clears all data and raises Disposing, so an instance
 * holds one batch at a time. Initialize creates the buffers once and ignores later calls.
 */
using System;
using System.Collections.Generic;
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Tools;
using UnityEngine;

namespace Planet.Model.Map
{
    public class MeshData : IMeshData
    {
        /// <summary>
        /// Shared instance with small buffers; calling ToMesh on it still clears it and raises
        /// Disposing.
        /// </summary>
        public static readonly IMeshData Empty;

        private readonly IndexedDictionary<AtlasType, MaterialIndices> _materialIndices = new IndexedDictionary<AtlasType, MaterialIndices>();
        
        private int[][] _indicesArray;
        private bool _isPrepared;

        private Material[] _materialsArray;
        private bool _isInitialized;

        static MeshData()
        {
            Empty = new MeshData();
            Empty.Initialize(16, 0);
        }

        public List<Vector3> Vertices { get; private set; }
        public List<Vector2> Uv { get; private set; }
        public List<Color32> Colors { get; private set; }

        public void Initialize(int size, int poolIndex)
        {
            if (_isInitialized)
            {
                return;
            }

            PoolIndex = poolIndex;
            Vertices = new List<Vector3>(size);
            Uv = new List<Vector2>(size);
            Colors = new List<Color32>(size);
            _isInitialized = true;
        }

        public int PoolIndex { get; private set; }

        public List<int> GetIndices(IAtlas atlas)
        {
            if (!_materialIndices.ContainsKey(atlas.Type))
            {
                // An atlas type gets its entry on first request, and the atlas material is
                // captured at that moment.
                _materialIndices.Add(atlas.Type, new MaterialIndices
                {
                    AtlasType = atlas.Type,
                    Material = atlas.Material,
                    Indices = new List<int>()
                });
            }

            return _materialIndices[atlas.Type].Indices;
        }

        private void Clear()
        {
            _isPrepared = false;
            _indicesArray = null;
            _materialsArray = null;
            Vertices.Clear();
            Uv.Clear();
            Colors.Clear();
            _materialIndices.Clear();
        }

        public bool ToMesh(Mesh mesh, MeshRenderer renderer = null)
        {
            if (mesh == null)
            {
                mesh = new Mesh();
            }

            // With no new vertices, colors alone recolor the mesh's existing vertices, but only
            // when the counts match; otherwise the data is dropped and false is returned.
            if (Vertices.Count == 0)
            {
                if (Colors.Count > 0)
                {
                    if (Colors.Count == mesh.vertexCount)
                    {
                        mesh.SetColors(Colors);
                    }
                    else
                    {
                        SLogger.LogWarning(SLogger.LogComponents.Map, string.Format("Mesh is invalid! meshData colors: {0}, mesh vertices: {1}", Colors.Count, mesh.vertexCount));
                        Dispose();
                        return false;
                    }
                }
                else
                {
                    // With neither vertices nor colors the mesh is simply emptied.
                    mesh.Clear();
                }
            }
            else
            {
                mesh.Clear();
                Prepare();
                mesh.SetVertices(Vertices);
                mesh.SetColors(Colors);
                mesh.SetUVs(0, Uv);
                // Submesh i uses material i, both in the order Prepare sorted them.
                mesh.subMeshCount = _materialIndices.Count;
                if (renderer != null)
                {
                    renderer.sharedMaterials = _materialsArray;
                }

                for (int i = 0; i < _materialIndices.Count; i++)
                {
                    mesh.SetTriangles(_indicesArray[i], i);
                }
            }
            // Each successful path also disposes, so the same data cannot be uploaded twice.
            Dispose();
            return true;
        }

        public bool ToMesh(Mesh mesh, MeshRenderer renderer, out AtlasType atlasType)
        {
            atlasType = AtlasType.None;
            // Keys are combined with OR before the upload, because Dispose empties them; two atlas
            // types yield the union of their bits.
            for (int i = 0; i < _materialIndices.Count; i++)
            {
                atlasType |= _materialIndices.Keys[i];
            }
            return ToMesh(mesh, renderer);
        }

        public void Rotate(Quaternion rotation)
        {
            for (int i = 0; i < Vertices.Count; i++)
            {
                // Rotation is about the origin, so rotating after Translate gives a different
                // result than rotating before it.
                Vertices[i] = rotation * Vertices[i];
            }
        }

        public void Translate(Vector3 translate)
        {
            for (int i = 0; i < Vertices.Count; i++)
            {
                Vertices[i] += translate;
            }
        }

        public void Prepare()
        {
            if (_isPrepared)
            {
                return;
            }

            _materialsArray = new Material[_materialIndices.Count];
            _indicesArray = new int[_materialIndices.Count][];
            // Keys and values are sorted separately by the same atlas order, so index i still
            // pairs each key with its entry.
            _materialIndices.Keys.Sort();
            _materialIndices.Values.Sort((MaterialIndices a, MaterialIndices b) => a.AtlasType.CompareTo(b.AtlasType));
            for (int i = 0; i < _materialIndices.Count; i++)
            {
                _materialsArray[i] = _materialIndices.Values[i].Material;
                _indicesArray[i] = _materialIndices.Values[i].Indices.ToArray();
            }

            // Later calls reuse these arrays until Clear resets the flag.
            _isPrepared = true;
        }

        public event Action<IMeshData> Disposing;

        public void Dispose()
        {
            Clear();
            OnDisposing();
        }

        private void OnDisposing()
        {
            if (Disposing != null)
            {
                Disposing(this);
            }
        }

        
        public void SetGrayscaledMaterials(IAtlasResources atlasResources)
        {
            for (int i = 0; i < _materialIndices.Count; i++)
            {
                // After Prepare, ToMesh hands this array to the renderer, so it has to be changed
                // here; before Prepare the entries are changed instead, and Prepare copies them.
                if (_isPrepared)
                {
                    _materialsArray[i] = atlasResources.GetGrayscaledMaterialsByAtlasType(_materialIndices.Keys[i]);
                }
                else
                {
                    _materialIndices.Values[i].Material = atlasResources.GetGrayscaledMaterialsByAtlasType(_materialIndices.Keys[i]);
                }
            }
        }
        
        private class MaterialIndices
        {
            public AtlasType AtlasType { get; set; }
            public Material Material { get; set; }
            public List<int> Indices { get; set; }
        }
    }
}
