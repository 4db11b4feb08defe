/*
 * Builds a standalone box mesh, 0.5 by 2 by 0.5 and centered on the origin, tilted by a fixed
 * rotation and textured from the selected skin. BuildTool first runs SetFace, which turns the skin
 * offset and the TexCoords table into six UV rects held in static fields. It then sets the hand
 * atlas texture, adds the six faces in Faces order, and appends uniform colors per face. GetFace
 * reads those static rects, so SetFace must run before any face is built.
 */
using System;
using Planet.Enums;
using Planet.Tools;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Builder
{
	public class HandBuilder : IHandBuilder
	{
		public HandBuilder(Atlas.IAtlasResources atlasResources, Options.IOptions options, IMeshDataFactory meshDataFactory, Service.Skin.ISkinService skinService)
		{
			_options = options;
			_meshDataFactory = meshDataFactory;
			_skinService = skinService;
			_atlasResources = atlasResources;
		}

		private readonly Options.IOptions _options;
		private readonly IMeshDataFactory _meshDataFactory;
		private readonly Service.Skin.ISkinService _skinService;
		private readonly Atlas.IAtlasResources _atlasResources;
		/// <summary>
		/// Each face is also cast to int to index Vertices, TexCoords and _baseFaceLight, so those
		/// tables depend on the CubeFace values matching this order.
		/// </summary>
		protected readonly CubeFace[] Faces = { CubeFace.Front, CubeFace.Back, CubeFace.Right, CubeFace.Left, CubeFace.Top, CubeFace.Bottom };

		//	0 - cool face light
		//	1 - sun face light
		//	2 - side cold light
		//	3 - side sun light
		//  4 - up part
		//  5 - down part
		private readonly byte[] _baseFaceLight = { 230, 230, 205, 205, 255, 205 };

		/// <summary>
		/// Allocates a new jagged array on every read, including each BuildFace call and each light
		/// call in BuildTool.
		/// </summary>
		private Vector3[][] Vertices
		{
			get
			{
				return new[]
				{
					new[]
					{
						new Vector3(-0.25f, -1, 0.25f),
						new Vector3(-0.25f, 1, 0.25f),
						new Vector3(0.25f, 1, 0.25f),
						new Vector3(0.25f, -1, 0.25f)
					},
					new[]
				{
					new Vector3(0.25f, -1, -0.25f),
					new Vector3(0.25f, 1, -0.25f),
					new Vector3(-0.25f, 1, -0.25f),
					new Vector3(-0.25f, -1, -0.25f)
				},
					new[]
				{
					new Vector3(0.25f, -1, 0.25f),
					new Vector3(0.25f, 1, 0.25f),
					new Vector3(0.25f, 1, -0.25f),
					new Vector3(0.25f, -1, -0.25f)
				},
					new[]
				{
					new Vector3(-0.25f, -1, -0.25f),
					new Vector3(-0.25f, 1, -0.25f),
					new Vector3(-0.25f, 1, 0.25f),
					new Vector3(-0.25f, -1, 0.25f)
				},
					new[]
				{
					new Vector3(0.25f, 1, -0.25f),
					new Vector3(0.25f, 1, 0.25f),
					new Vector3(-0.25f, 1, 0.25f),
					new Vector3(-0.25f, 1, -0.25f)
				},
					new[]
				{
					new Vector3(-0.25f, -1, -0.25f),
					new Vector3(-0.25f, -1, 0.25f),
					new Vector3(0.25f, -1, 0.25f),
					new Vector3(0.25f, -1, -0.25f)
				}
				};
			}
		}

		public IMeshData BuildTool()
		{
			SetFace();

			var mesh = _meshDataFactory.Create(0);

			// Setting mainTexture changes the atlas material itself, so every renderer using
			// HandAtlas.Material shows this skin.
			_atlasResources.HandAtlas.Material.mainTexture = _atlasResources.GetSkinTextureByName(_skinService.GetSkinPackBySkinId(_options.Skin).Key);

			//generate mesh
			for (var i = 0; i < Faces.Length; i++)
			{
				var face = Faces[i];
				BuildFace(face, mesh, Vector3.zero);
			}

			//create uniform mesh face light as cave face
			BuildSimpleFaceLight(CubeFace.Top, mesh, Vertices[0].Length);
			BuildSimpleFaceLight(CubeFace.Front, mesh, Vertices[1].Length);
			BuildSimpleFaceLight(CubeFace.Top, mesh, Vertices[2].Length);
			BuildSimpleFaceLight(CubeFace.Top, mesh, Vertices[3].Length);
			BuildSimpleFaceLight(CubeFace.Front, mesh, Vertices[4].Length);
			BuildSimpleFaceLight(CubeFace.Front, mesh, Vertices[5].Length);

			return mesh;
		}

		protected void BuildSimpleFaceLight(CubeFace face, IMeshData mesh, int vertexCount = 4)
		{
			var ligth = _baseFaceLight[(int)face];

			var resultLight = new Color32(ligth, ligth, ligth, 255);

			for (var i = 0; i < vertexCount; i++)
			{
				mesh.Colors.Add(resultLight);
			}
		}

		private void BuildFace(CubeFace face, IMeshData mesh, Vector3 position)
		{
			var indices = mesh.GetIndices(_atlasResources.HandAtlas);

			// Indices are based on the vertex count before this face's vertices are appended, so
			// this call must come before AddVertices.
			Tools.BuildUtils.AddFaceIndices(mesh.Vertices.Count, indices);

			var uv = GetFace(face);

			var n = (int)face;
			var ver = Vertices[n];
			var ver1 = new Vector3[4];

			// Every corner is rotated about the origin, which is the box center, by the same fixed
			// angles.
			var angle = Quaternion.Euler(26.3f, 342, 146);
			for (var i = 0; i < ver1.Length; i++)
			{
				var point = ver[i];
				ver1[i] = angle * point;
			}

			Tools.BuildUtils.AddVertices(mesh.Vertices, ver1, position);
			Tools.BuildUtils.AddFaceUV(uv, mesh.Uv);
		}

		/// <summary>
		/// These are static, so all instances share them, and each SetFace call overwrites them.
		/// </summary>
		private static Rect _forward = new Rect(0, 0, 0, 0);
		private static Rect _back = new Rect(0, 0, 0, 0);
		private static Rect _right = new Rect(0, 0, 0, 0);
		private static Rect _left = new Rect(0, 0, 0, 0);
		private static Rect _up = new Rect(0, 0, 0, 0);
		private static Rect _down = new Rect(0, 0, 0, 0);

		/// <summary>
		/// Holds x,y pairs, read at index face*2 and face*2+1.
		/// </summary>
		private static readonly byte[] TexCoords =
		{
			13, 5,
			10, 5,
			11, 5,
			12, 5,
			11, 4,
			12, 4
		};

		private void SetFace()
		{
			// Flips the offset's y and scales it by 64; for example (0.5, 0.25) becomes (0.5,
			// 0.75) and then (32, 48).
			var offset = CorrectOffset(_skinService.GetSkinPackAndOffsetBySkinId(_options.Skin).Second) * 64f;

			foreach (var item in Enum.GetValues(typeof(CubeFace)))
			{
				// Side faces get a rect 1 wide and 3 high; the top and bottom cases below
				// recompute it as 1 by 1.
				var coords = ConvertCoords(TexCoords[((int)item) * 2], TexCoords[(((int)item) * 2 + 1)], offset, 1, 3);

				switch ((int)item)
				{
					case 0:
						_forward = coords;
						break;
					case 1:
						_back = coords;
						break;
					case 2:
						_right = coords;
						break;
					case 3:
						_left = coords;
						break;
					case 4:
						coords = ConvertCoords(TexCoords[((int)item) * 2], TexCoords[(((int)item) * 2 + 1)], offset, 1, 1);
						_up = coords;
						break;
					case 5:
						coords = ConvertCoords(TexCoords[((int)item) * 2], TexCoords[(((int)item) * 2 + 1)], offset, 1, 1);
						_down = coords;
						break;
				}
			}
		}

		private Vector2 CorrectOffset(Vector2 coord)
		{
			return new Vector2(coord.x, 1 - coord.y);
		}

		private Rect GetFace(CubeFace face)
		{
			switch (face)
			{
				case CubeFace.Front:
					return _forward;
				case CubeFace.Back:
					return _back;
				case CubeFace.Right:
					return _right;
				case CubeFace.Left:
					return _left;
				case CubeFace.Top:
					return _up;
				case CubeFace.Bottom:
					return _down;
			}
			return new Rect(0, 0, 0, 0);
		}

		/// <summary>
		/// Places a scaleX by scaleY rect at the table coordinate plus offset, and NGUIMath
		/// normalizes it against a 64 by 64 texture; for example, x 2 with offset x 32 starts at
		/// 34/64.
		/// </summary>
		private Rect ConvertCoords(short x, short y, Vector2 offset, float scaleX = 1f, float scaleY = 1f)
		{
			var result = new Rect(x + offset.x, y + offset.y, scaleX, scaleY);

			return NGUIMath.ConvertToTexCoords(result, 64, 64);
		}
	}
}
