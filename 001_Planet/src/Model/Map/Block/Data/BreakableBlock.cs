/*
 * A base class for breakable blocks, plus two variants: glass, flagged translucent, and ice, with
 * a fixed material and a light opacity of 3.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Builder;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
	public class BreakableBlock : Block
	{
		public BreakableBlock(byte id, Material.BlockMaterial material) : base(id, material)
		{
		}
	}

	public class GlassBlock : BreakableBlock
	{
		public GlassBlock(byte id, Material.BlockMaterial material) : base(id, material)
		{
			IsTranslucent = true;
		}
	}

	public class IceBlock : BreakableBlock
	{
		public IceBlock(byte id) : base(id, Model.Map.Block.Material.BlockMaterial.Ice)
		{
			LightOpacity = 3;
		}
	}
}
