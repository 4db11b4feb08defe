/*
 * Arrow item built on the weapon base, passing 1 where the axe passes 3, then given its own
 * stacking, wear and placement offsets for hand and enemy views.
 */
using UnityEngine;

namespace Planet.Model.Map.Item.Data
{
    /// <summary>
    /// Ammunition for the bow. Unlike other tools arrows stack to 64 and never wear out.
    /// </summary>
    public class ItemArrow : ItemWeapon
    {
        public ItemArrow(short id, ToolMaterial toolMaterial) : base(id, 1, toolMaterial)
        {
            // Set after the base constructor has run, so these values replace whatever the weapon
            // base assigned.
            MaxStackSize = 64;
            MaxDurability = 0;
        }

        public override Vector3 HandViewItemCorrectionPosition
        {
            get { return new Vector3(0f, 0.5f, 0f); }
        }

        public override Vector3 HandViewItemCorrectionScale
        {
            get { return Vector3.one * 1.5f; }
        }

        public override Vector3 EnemyItemOffset
        {
            get { return new Vector3(0f, -0.6f, 0f); }
        }

        public override Vector3 EnemyItemScale
        {
            get { return Vector3.one * 0.5f; }
        }
    }
}
