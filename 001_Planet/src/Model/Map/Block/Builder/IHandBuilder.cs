/*
 * Builds a tool mesh from no arguments and returns it as mesh data.
 */
using UnityEngine;

namespace Planet.Model.Map.Block.Builder
{
	public interface IHandBuilder
	{
		IMeshData BuildTool ();
	}
}
