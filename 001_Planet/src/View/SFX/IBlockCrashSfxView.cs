/*
 * Contract for a view that shows block-break particles and swaps their material.
 */
using Planet.Model.Map.Block;
using UnityEngine;

namespace Planet.View.SFX
{
	public interface IBlockCrashSfxView
	{
		void ShowCrashParticles(Vector3 pos, Block targetBlock, byte metaData, float particlesLight);
		void UpdateMaterial(Material material);
	}
}
