/*
 * Placeholder chunklet at the origin that reports itself as a stub and as solid, so neighbour
 * checks treat it as blocking.
 */
using Planet.Enums;
using Planet.Model.Map.Block;
using Planet.Tools.Map;

namespace Planet.Model.Map
{
    public class StubChunklet : Chunklet
    {
        public StubChunklet() : base(Vector3i.Zero)
        {
        }

        public override bool IsSolid
        {
            get { return true; }
        }

        public override bool IsStub
        {
            get { return true; }
        }
    }
}
