/*
 * Builds block geometry into mesh data: Build works from a block's local and world position in a
 * map, and BuildTool builds a standalone mesh with an optional metadata byte that defaults to
 * zero.
 */
using Planet.Enums;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Builder
{
	public interface IBlockBuilder
	{
		bool Build (Vector3i localPos, Vector3i worldPos, IMap map, IMeshData mesh, bool onlyLight, BlockData blockData, Block block);

		IMeshData BuildTool (Block block, byte metaData = 0);

		Vector3[][] Vertices { get; }
	}
}
