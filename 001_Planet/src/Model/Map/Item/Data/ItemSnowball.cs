/*
 * A throwable-looking item that stacks to 16 and only adjusts how it is drawn: raised one unit and
 * enlarged 1.5 times in the player's hand, and shrunk to 0.4 and shifted when an enemy holds it.
 */
using System;
using Planet.Model.Entity;
using Planet.Model.Map.Block;
using Planet.Service.Map;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Planet.Model.Map.Item.Data
{
    public class ItemSnowball : Item
    {
        public ItemSnowball(short id) : base(id)
        {
            // This runs after the base Item constructor, so it replaces the default limit of 64.
            MaxStackSize = 16;
        }

        public override Vector3 HandViewItemCorrectionPosition
        {
            get { return new Vector3(0f, 1f, 0f); }
        }

        public override Vector3 HandViewItemCorrectionScale
        {
            get { return Vector3.one * 1.5f; }
        }

        public override Vector3 EnemyItemOffset
        {
            get { return new Vector3(0f, -0.5f, 0.4f); }
        }

        public override Vector3 EnemyItemScale
        {
            get { return new Vector3(0.4f, 0.4f, 0.4f); }
        }
    }
}
