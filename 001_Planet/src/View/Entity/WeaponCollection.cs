using System.Collections.Generic;
using Planet.Enums;

namespace Planet.View.Entity
{
    /// <summary>
    /// The items held as a weapon model, by item id (the ids ItemFactory gives them). An item not
    /// listed here is drawn in the hand as its own built item mesh.
    /// </summary>
    public static class WeaponCollection
    {
        public static readonly Dictionary<int, WeaponType> WeaponTypes = new Dictionary<int, WeaponType>
        {
            // Swords: wood, stone, iron, gold, diamond.
            {268, WeaponType.Sword},
            {272, WeaponType.Sword},
            {267, WeaponType.Sword},
            {283, WeaponType.Sword},
            {276, WeaponType.Sword},

            // Shovels.
            {269, WeaponType.Shovel},
            {273, WeaponType.Shovel},
            {256, WeaponType.Shovel},
            {284, WeaponType.Shovel},
            {277, WeaponType.Shovel},

            // Pickaxes.
            {270, WeaponType.PickAxe},
            {274, WeaponType.PickAxe},
            {257, WeaponType.PickAxe},
            {285, WeaponType.PickAxe},
            {278, WeaponType.PickAxe},

            // Axes.
            {271, WeaponType.Axe},
            {275, WeaponType.Axe},
            {258, WeaponType.Axe},
            {286, WeaponType.Axe},
            {279, WeaponType.Axe},

            // Hoes.
            {290, WeaponType.Hoe},
            {291, WeaponType.Hoe},
            {292, WeaponType.Hoe},
            {294, WeaponType.Hoe},
            {293, WeaponType.Hoe},

            {ItemId.Bow, WeaponType.Bow},
            {262, WeaponType.Arrow}
        };
    }
}
