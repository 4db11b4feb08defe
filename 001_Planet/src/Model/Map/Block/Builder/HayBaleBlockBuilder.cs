/*
 * Adds mesh data for a full cube block whose drawn faces come from a bit mask and whose texture
 * can be turned by metadata. Build returns false for mask 0 and returns true without adding
 * anything for mask 128. For any other mask it adds every face whose bit i is set, where bit i
 * means Faces[i]. Geometry is skipped when only lighting is requested, but neighbor light is
 * always added.
 */
using Planet.Enums;
using Planet.Model.Map.Block.Data;
using Planet.Tools;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Builder
{
	public class HayBaleBlockBuilder : BlockBuilder, IHayBaleBlockBuilder
	{
		public HayBaleBlockBuilder(Planet.Model.Atlas.IAtlasResources atlasResources, Planet.Service.Map.ILightCalculationService lightCalcService, Planet.Service.Environment.ISunLightService sunLightService, IMeshDataFactory meshDataFactory, global::Planet.Model.Options.IOptions options)
			: base(atlasResources, lightCalcService, sunLightService, meshDataFactory, options)
		{
		}

		/// <summary>
		/// The vertices are centered on the origin so rotations turn about the cube center; this
		/// shift then moves them into the 0 to 1 cell.
		/// </summary>
		private readonly Vector3 _correction = new Vector3(0.5f, 0.5f, 0.5f);

		private readonly Vector3[][] _vertices =
		{
			new[]
			{
				new Vector3 (- 0.5f, -0.5f, 0.5f),
				new Vector3 (-0.5f, 0.5f, 0.5f),
				new Vector3 (0.5f, 0.5f, 0.5f),
				new Vector3 (0.5f, -0.5f, 0.5f)
			},
			new[]
			{
				new Vector3 (0.5f, -0.5f, -0.5f),
				new Vector3 (0.5f, 0.5f, -0.5f),
				new Vector3 (-0.5f, 0.5f, -0.5f),
				new Vector3 (-0.5f, -0.5f, -0.5f)
			},
			new[]
			{
				new Vector3 (0.5f, -0.5f, 0.5f),
				new Vector3 (0.5f, 0.5f, 0.5f),
				new Vector3 (0.5f, 0.5f, -0.5f),
				new Vector3 (0.5f, -0.5f, -0.5f)
			},
			new[]
			{
				new Vector3 (-0.5f, -0.5f, -0.5f),
				new Vector3 (-0.5f, 0.5f, -0.5f),
				new Vector3 (-0.5f, 0.5f, 0.5f),
				new Vector3 (-0.5f, -0.5f, 0.5f)
			},
			new[]
			{
				new Vector3 (0.5f, 0.5f, -0.5f),
				new Vector3 (0.5f, 0.5f, 0.5f),
				new Vector3 (-0.5f, 0.5f, 0.5f),
				new Vector3 (-0.5f, 0.5f, -0.5f)
			},
			new[]
			{
				new Vector3 (-0.5f, -0.5f, -0.5f),
				new Vector3 (-0.5f, -0.5f, 0.5f),
				new Vector3 (0.5f, -0.5f, 0.5f),
				new Vector3 (0.5f, -0.5f, -0.5f)
			}
		};

		public override Vector3[][] Vertices
		{
			get { return _vertices; }
		}

		public override bool Build(Vector3i localPos, Vector3i worldPos, IMap map, IMeshData mesh, bool onlyLight, BlockData blockData, Block block)
		{
			var faceMask = blockData.FacesMask;

			if (faceMask == 0)
				return false;   //empty
			if (faceMask == 128)
				return true;    //cave

			//gen mesh
			for (var i = 0; i < Faces.Length; i++)
			{
				// For example, a mask of 5 (bits 0 and 2) builds only Faces[0] and Faces[2].
				if ((faceMask & (1 << i)) == 0)
					continue;       //skip faces

				var face = Faces[i];

				if (!onlyLight)
				{
					// Throws if the block is not a HayBaleBlock.
					BuildFace(face, (HayBaleBlock)block, localPos, mesh, blockData.Metadata);
				}

				var neighborPos = worldPos + block.GetAlphaCoords(face);
				BuildFaceLight(map, face, neighborPos, mesh, Vertices[i].Length);
			}

			return true;
		}

		private void BuildFace(CubeFace face, HayBaleBlock cube, Vector3 position, IMeshData mesh, byte metaData)
		{
			var indices = mesh.GetIndices(AtlasResources.GetAtlas(cube));
			var uv = cube.GetFace(face, CardinalDirections.None, metaData);

			var rotate1 = 0;
			var rotate2 = 0;
			var rotate3 = 0;

			// Each rotation axis is that face's own normal, so the quad stays in its plane and its
			// texture turns 90 degrees. Metadata 2 turns Left and Right, metadata 1 turns Top,
			// Bottom, Front and Back, and other values turn nothing.
			if (metaData == 2)
			{
				if (face == CubeFace.Left || face == CubeFace.Right)
					rotate1 = 90;
			}

			if (metaData == 1)
			{
				if ((face == CubeFace.Top) || (face == CubeFace.Bottom))
				{
					rotate2 = 90;
				}
				else if ((face == CubeFace.Front) || (face == CubeFace.Back))
				{
					rotate3 = 90;
				}
			}
			Tools.BuildUtils.AddFaceIndices(mesh.Vertices.Count, indices);

			var ver = new Vector3[4];

			for (var i = 0; i < ver.Length; i++)
			{
				// Vertices is indexed here by enum value but by mask bit in Build, so both depend
				// on the two matching.
				var point = Vertices[(int)face][i];
				ver[i] = Quaternion.Euler(rotate1, rotate2, rotate3) * point;
			}

			Tools.BuildUtils.AddVertices(mesh.Vertices, ver, position + _correction);
			Tools.BuildUtils.AddFaceUV(uv, mesh.Uv);
		}
	}
}
