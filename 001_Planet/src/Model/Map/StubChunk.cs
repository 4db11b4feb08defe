/*
 * Placeholder chunk that reports itself as a stub, and whose position can be moved to whichever
 * coordinates a lookup missed.
 */
using Planet.Enums;
using Planet.Model.Map.Block;
using Planet.Tools.Map;

namespace Planet.Model.Map
{
    public class StubChunk : Chunk
    {
        public StubChunk() : base(Vector2i.Zero)
        {
        }

        public override bool IsStub
        {
            get { return true; }
        }

        public void SetPosition(Vector2i position)
        {
            Position = position;
        }
    }
}
