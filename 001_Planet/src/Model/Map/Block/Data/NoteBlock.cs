/*
 * Describes the note block, a plain wooden block with no behaviour of its own here.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Map.Block.Material;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    /// <summary>
    /// A note block.
    /// </summary>
    public class NoteBlock : Block
    {
        public NoteBlock(byte id) : base(id, BlockMaterial.Wood)
        {
        }
    }
}
