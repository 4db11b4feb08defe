/*
 * A fallback item that has only an id. It renders flat and uses the tool build offset of (0, 0.5,
 * 0).
 */
using Planet.Enums;
using UnityEngine;

namespace Planet.Model.Map.Item.Data
{
    public class UnknownItem : Item
    {
        public UnknownItem(short id) : base(id)
        {
        }

        public override BlockType BlockType
        {
            get { return BlockType.Flat; }
        }

        public override Vector3 DefaultBuildToolOffset
        {
            get { return new Vector3(0f, 0.5f, 0f); }
        }
    }
}
