/*
 * Defines a cross-shaped block that reports a zero collision size and adds no collision boxes, so
 * entities can pass through it.
 */
using System.Collections.Generic;
using Planet.Model.Map.Block.Material;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    public class CobwebBlock : CrossBlock
    {
        public CobwebBlock(byte id, BlockMaterial material) : base(id, material) { }

        public override Vector3 GetCollisionSize(byte metaData, IMap map, Vector3i position)
        {
            return Vector3.zero;
        }

        /// <summary>
        /// Left empty, so nothing is appended to collisionList for this block.
        /// </summary>
        public override void AddCollisionBoxesToList(IMap map, BlockData blockData, int x, int y, int z, AABB entityAABB, List<AABB> collisionList) { }
    }
}
