/*
 * Contract for dig effects, started and stopped by ray, with a swappable material.
 */
using UnityEngine;

namespace Planet.View.SFX
{
	public interface IBlockHitSfxView
	{
		void DigStart(Ray worldRay);
		void DigStop(Ray? ray);
		void ItemOnHitTargetBlock(Vector3 lookAt, float interactionDistance);

		void UpdateMaterial(Material material);
	}
}
