/*
 * Contract for showing eating particles taken from a texture rectangle.
 */
using UnityEngine;

namespace Planet.View.SFX
{
	public interface IEatingSfxView
	{
		void ShowEatenParticles(Rect textureRect, float particlesLight);
	}
}
