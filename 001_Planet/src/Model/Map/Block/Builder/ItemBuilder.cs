using Planet.Model.Atlas;
using UnityEngine;

namespace Planet.Model.Map.Block.Builder
{
	/// <summary>
	/// Builds an item held in the hand: its texture on a unit square seen from both sides, turned
	/// by the rotation (Euler angles) and moved by the offset.
	/// </summary>
	public class ItemBuilder : IItemBuilder
	{
		private readonly IAtlasResources _atlasResources;
		private readonly IMeshDataFactory _meshDataFactory;

		/// <summary>
		/// The front face, then the back face wound the other way.
		/// </summary>
		private static readonly Vector3[][] Faces =
		{
			new[]
			{
				new Vector3(-0.5f, -0.5f, 0f),
				new Vector3(-0.5f, 0.5f, 0f),
				new Vector3(0.5f, 0.5f, 0f),
				new Vector3(0.5f, -0.5f, 0f)
			},
			new[]
			{
				new Vector3(0.5f, -0.5f, 0f),
				new Vector3(0.5f, 0.5f, 0f),
				new Vector3(-0.5f, 0.5f, 0f),
				new Vector3(-0.5f, -0.5f, 0f)
			}
		};

		public ItemBuilder(IAtlasResources atlasResources, IMeshDataFactory meshDataFactory)
		{
			_atlasResources = atlasResources;
			_meshDataFactory = meshDataFactory;
		}

		public IMeshData BuildItem(Item.Item item, Vector3 offset, Vector3 rotation, short metaData)
		{
			var mesh = _meshDataFactory.Create(0);
			var indices = mesh.GetIndices(_atlasResources.ItemAtlas);
			var uv = item.GetFace(metaData);
			var angle = Quaternion.Euler(rotation);
			var light = new Color32(255, 255, 255, 255);

			for (var f = 0; f < Faces.Length; f++)
			{
				Tools.BuildUtils.AddFaceIndices(mesh.Vertices.Count, indices);
				var face = new Vector3[4];
				for (var i = 0; i < face.Length; i++)
				{
					face[i] = angle * Faces[f][i];
				}
				Tools.BuildUtils.AddVertices(mesh.Vertices, face, offset);
				Tools.BuildUtils.AddFaceUV(uv, mesh.Uv);
				for (var i = 0; i < face.Length; i++)
				{
					mesh.Colors.Add(light);
				}
			}

			return mesh;
		}
	}
}
