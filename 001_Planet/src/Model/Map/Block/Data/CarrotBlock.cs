/*
 * A crop with four growth stages, where each index in Size and Textures is one stage. Heights rise
 * from 0.22 to 0.78, and the textures are loaded as carrots_0 to carrots_3.
 */
using Planet.Model.Atlas;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
	public class CarrotBlock : CropsBlock
	{
		private readonly Vector3[] _size = { new Vector3(0.9f, 0.22f, 0.9f), new Vector3(0.9f, 0.38f, 0.9f), new Vector3(0.9f, 0.55f, 0.9f), new Vector3(0.9f, 0.78f, 0.9f) };
		private readonly Rect[] _textures = new Rect[4];

		public CarrotBlock(byte id) : base(id)
		{
		}

		protected override Vector3[] Size
		{
			get { return _size; }
		}

		protected override Rect[] Textures
		{
			get { return _textures; }
		}

		public override bool IsValidMetadata(short metadata)
		{
			// Accepts metadata up to 3, matching the four stage entries.
			return metadata <= 3;
		}

		public override void RegisterTexture(IAtlasResources atlasResources)
		{
			for (int i = 0; i < _textures.Length; i++)
			{
				_textures[i] = atlasResources.GetBlockTextureRect("carrots_" + i);
			}
		}
	}
}
