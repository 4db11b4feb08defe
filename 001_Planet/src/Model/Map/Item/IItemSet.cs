/*
 * Read-only item catalogue, inherited from IReleasable, with lookup by numeric id or by name, the
 * full Items array, and item ids grouped per ItemCategory.
 */
using System.Collections.Generic;
using Planet.Enums;
using Uniject.Interface;

namespace Planet.Model.Map.Item
{
    public interface IItemSet : IReleasable
    {
        Item this[int id] { get; }
        Item this[string name] { get; }
        Item[] Items { get; }
        Dictionary<ItemCategory, List<int>> ItemsByCategories { get; }
    }
}
