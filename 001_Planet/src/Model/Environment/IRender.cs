/*
 * Exposes settable fog state: an on/off flag, start and end distances, and a Color32 color.
 */
using UnityEngine;

namespace Planet.Model.Environment
{
	public interface IRender
	{
		bool Fog { get; set; }

		float FogEndDistance { get; set; }

		float FogStartDistance { get; set; }

		Color32 FogColor { get; set; }
	}
}
