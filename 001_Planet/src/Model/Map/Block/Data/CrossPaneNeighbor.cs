using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Map.Block.Material;
using Planet.Service.Map;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    /// <summary>
    /// Which of the four sides of a pane join another pane or a solid block: 1 where joined, 0
    /// where not, so two sides can be added to test a straight run or a corner.
    /// </summary>
    public struct CrossPaneNeighbor
    {
        public CrossPaneNeighbor(byte north, byte south, byte west, byte east) : this()
        {
            North = north;
            South = south;
            West = west;
            East = east;
        }

        public byte North { get; private set; }

        public byte South { get; private set; }

        public byte West { get; private set; }

        public byte East { get; private set; }

        public bool IsNorth
        {
            get { return North != 0; }
        }

        public bool IsSouth
        {
            get { return South != 0; }
        }

        public bool IsWest
        {
            get { return West != 0; }
        }

        public bool IsEast
        {
            get { return East != 0; }
        }

        public int NeighborsCount
        {
            get { return North + South + West + East; }
        }
    }
}
