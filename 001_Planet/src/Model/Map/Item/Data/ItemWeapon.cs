/*
 * A concrete tool subclass that keeps the tool damage and durability rules. It only changes how
 * weapons are oriented when dropped, in hand and on enemies, and scales them to 0.7 on enemies.
 */
using Planet.Model.Map.Block;
using UnityEngine;

namespace Planet.Model.Map.Item.Data
{
    public class ItemWeapon : ItemTool
    {
        public ItemWeapon(short id, int baseDamage, ToolMaterial toolMaterial) : base(id, baseDamage, toolMaterial)
        {
        }
        
        public override Vector3 DroppableItemCorrectionRotate
        {
            get { return new Vector3(-30f, -100f, -180f); }
        }

        /// <summary>
        /// Shifts the built model 0.2 left of the generic tool offset of (0, 0.5, 0).
        /// </summary>
        public override Vector3 DefaultBuildToolOffset
        {
            get { return new Vector3(-0.2f, 0.5f, 0f); }
        }

        public override Vector3 HandViewItemCorrectionRotate
        {
            get { return new Vector3(15f, 90f, 180f); }
        }

        public override Vector3 EnemyItemCorrectionRotate
        {
            get { return new Vector3(-90f, 0f, 0f); }
        }

        public override Vector3 EnemyItemScale
        {
            get { return new Vector3(0.7f, 0.7f, 0.7f); }
        }
    }
}
