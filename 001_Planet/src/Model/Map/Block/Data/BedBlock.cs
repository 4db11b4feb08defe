/*
 * A bed block whose crash particles sample the top preview face, shifted by a small random offset
 * clamped between zero and MaxParticleFaceOffset.
 */
using Planet.Enums;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
	public class BedBlock : Block
	{
		public BedBlock(byte id, Material.BlockMaterial material) : base(id, material)
		{
		}

		public override Vector2 GetCrashParticleFace(byte metaData = 0)
		{
			float additionalOffset = MathU.Clamp((float) Rnd.NextDouble()/10 - ParticleFaceAdjustFactor, 0, MaxParticleFaceOffset);

			return new Vector2(GetPreviewFace(CubeFace.Top, metaData).x + additionalOffset,
				GetPreviewFace(CubeFace.Top, metaData).y + additionalOffset);
		}
	}
}
