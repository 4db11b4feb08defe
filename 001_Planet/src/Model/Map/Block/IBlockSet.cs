/*
 * Looks up blocks either by numeric id or by name, reports the block count, tests whether an id is
 * present, exposes atlas resources, and can be released.
 */
using Planet.Model.Atlas;
using Uniject.Interface;

namespace Planet.Model.Map.Block
{
	public interface IBlockSet : IReleasable
	{
		Block this[int id] { get; }

		Block this[string name] { get; }

		int BlocksCount { get; }

		bool IsPresent (int id);

		IAtlasResources AtlasResources { get; }
	}
}
