/*
 * Places a cube cursor around a selected map block, sized and centred according to the block's
 * type and metadata, and can start the break animation on it. _oldSelectPosition remembers the
 * last highlighted position. A repeated call for the same block therefore skips re-measuring and
 * can only restart the break animation. Stub blocks are ignored, and indestructible blocks are
 * never given a visible cursor.
 */
using Planet.Model.Map;
using Planet.Model.Map.Block;
using Planet.Tools.Extensions;
using Planet.Tools.Map;

namespace Planet.View.Game
{
    public class BlockInteractionView : IBlockInteractionView
    {
        private readonly IBlockSet _blockSet;
        private readonly ICubeCursor _cubeCursor;
        private readonly IMap _map;
        private Vector3i _oldSelectPosition;

        public BlockInteractionView(ICubeCursor cubeCursor, IMap map, IBlockSet blockSet)
        {
            _cubeCursor = cubeCursor;
            _map = map;
            _blockSet = blockSet;

            _cubeCursor.Hide();
        }

        public void HighlightBlock(Vector3i position, float breakTime = 1, bool showBreak = false)
        {
            var blockData = _map.GetBlockData(position);
            if (blockData.IsStub)
                return;

            if (_oldSelectPosition != position)
            {
                var block = _blockSet[(int) blockData.Id];
                if (block == null) return;

                _cubeCursor.SetLocalScale(block.GetCursorSize(blockData.Metadata, _map, position));

                _cubeCursor.SetPosition(Vector3i.Map2UnityPosition(position) + block.GetCenterOffset(blockData.Metadata, _map, position));

                // Hiding first stops any running break animation and resets the remembered
                // position; the line below then sets it to the new one.
                HideBlockHighlighting();
                if (!blockData.IsIndestructible)
                    _cubeCursor.Show(showBreak, breakTime);
                _oldSelectPosition = position;
            }
            else if (showBreak && !blockData.IsIndestructible)
                _cubeCursor.Show(true, breakTime);
        }

        public void HideBlockHighlighting()
        {
            _oldSelectPosition = Vector3i.Zero;
            _cubeCursor.Hide();
        }
    }
}
