/*
 * Builds an ItemStack from an item id; the stack size defaults to 1 and the damage to 0. The size
 * is a Byte, so it cannot exceed 255.
 */
using System;
using Uniject.Interface;

namespace Planet.Model.Map.Item
{
    public interface IItemStackFactory : IReleasable
    {
        ItemStack CreateItemStack(Int32 itemId, Byte stackSize = 1, Int32 itemDamage = 0);
    }
}
