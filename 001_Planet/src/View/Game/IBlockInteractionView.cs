/*
 * Highlights a block at a Vector3i, with the break display off by default and a break time
 * defaulting to 1.0, and hides the highlight.
 */
using Planet.Tools.Map;

namespace Planet.View.Game
{
    public interface IBlockInteractionView
    {
        void                            HighlightBlock(Vector3i position, float breakTime = 1.0f, bool showBreak = false);
        void                            HideBlockHighlighting();
    }
}
