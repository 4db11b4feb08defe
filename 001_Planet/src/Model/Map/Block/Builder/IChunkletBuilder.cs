/*
 * Builds a chunklet's mesh and hands it to a callback together with the chunklet and a bool;
 * onlyLight and isPriority both default to false.
 */
using System;
using Planet.Enums;

namespace Planet.Model.Map.Block.Builder
{
	public interface IChunkletBuilder
	{
		void Build (IChunklet chunklet, Action<IMeshData, IChunklet, bool> callback, bool onlyLight = false, bool isPriority = false);
	}
}
