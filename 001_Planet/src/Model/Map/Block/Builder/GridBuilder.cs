/*
 * Adds mesh data for a block drawn as four thin vertical panels: two parallel to X at z 0.25 and
 * 0.75, and two parallel to Z at x 0.25 and 0.75. Each panel is inset 0.05 at its sides and at the
 * top. Build walks the four faces in order and adds each panel's quad through the base BuildFace
 * unless only lighting is requested. It always adds that face's light, sampled from the
 * neighboring cell.
 */
using Planet.Enums;
using Planet.Model.Map.Block.Data;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Builder
{
	public class GridBuilder : BlockBuilder, IGridBuilder
	{
		public GridBuilder(Atlas.IAtlasResources atlasResources, Service.Map.ILightCalculationService lightCalcService, Service.Environment.ISunLightService sunLightService, IMeshDataFactory meshDataFactory, Options.IOptions options)
			: base(atlasResources, lightCalcService, sunLightService, meshDataFactory, options)
		{
		}

		private readonly byte[] _baseFaceLight = { 230, 230, 205, 205 };

		protected override byte[] BaseFaceLight { get { return _baseFaceLight; } }

		/// <summary>
		/// Entry i pairs with _vertices[i]. The face chooses both the neighbor used for light and
		/// how the base class handles the face.
		/// </summary>
		private readonly CubeFace[] _faces = { CubeFace.Front, CubeFace.Back, CubeFace.Right, CubeFace.Left };

		private readonly Vector3[][] _vertices =
		{
			new[]
			{
				new Vector3(0.05f, 0, 0.75f),
				new Vector3(0.05f, 0.95f, 0.75f),
				new Vector3(0.95f, 0.95f, 0.75f),
				new Vector3(0.95f, 0, 0.75f)
			},
			new[]
			{
				new Vector3(0.95f, 0, 0.25f),
				new Vector3(0.95f, 0.95f, 0.25f),
				new Vector3(0.05f, 0.95f, 0.25f),
				new Vector3(0.05f, 0, 0.25f)
			},
			new[]
			{
				new Vector3(0.75f, 0, 0.95f),
				new Vector3(0.75f, 0.95f, 0.95f),
				new Vector3(0.75f, 0.95f, 0.05f),
				new Vector3(0.75f, 0, 0.05f)
			},
			new[]
			{
				new Vector3(0.25f, 0, 0.05f),
				new Vector3(0.25f, 0.95f, 0.05f),
				new Vector3(0.25f, 0.95f, 0.95f),
				new Vector3(0.25f, 0, 0.95f)
			}
		};

		public override bool Build(Vector3i localPos, Vector3i worldPos, IMap map, IMeshData mesh, bool onlyLight, BlockData blockData, global::Planet.Model.Map.Block.Block block)
		{
			for (var i = 0; i < _faces.Length; i++)
			{
				var face = _faces[i];

				if (!onlyLight)
				{
					BuildFace(face, block, localPos, mesh, _vertices[i], blockData.Metadata);
				}

				var neighborPos = worldPos + block.GetAlphaCoords(face);
				BuildFaceLight(map, face, neighborPos, mesh, _vertices[i].Length);
			}
			return true;
		}
	}
}
