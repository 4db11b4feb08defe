/*
 * Builds mesh data for an item, placed at a given offset and rotation, using a short metadata
 * value.
 */
using Planet.Enums;
using Planet.Model.Map.Item;
using UnityEngine;

namespace Planet.Model.Map.Block.Builder
{
	public interface IItemBuilder
	{
		IMeshData BuildItem (Item.Item item, Vector3 offset, Vector3 rotation, short metaData);
	}
}
