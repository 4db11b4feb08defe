/*
 * Builds the mesh and per-face lighting for a door block, a slab one unit wide and tall and 0.125
 * deep. Build decodes the open, upper-half and rotation bits from the block data and walks the six
 * faces enabled in the faces mask. For each face it may append geometry through BuildFace, then
 * samples light from a neighbour cell found by rotating the face direction. BuildFace decodes the
 * same bit layout from the metadata byte to choose a Y rotation and a shift for the slab. With
 * onlyLight set, only BuildFaceLight runs for each face.
 */
using UnityEngine;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Data;
using Planet.Tools;
using Planet.Tools.Map;
using Planet.Enums;
using Planet.Model.Options;
using Planet.Service.Environment;
using Planet.Service.Map;

namespace Planet.Model.Map.Block.Builder
{
    public class DoorBuilder : BlockBuilder, IDoorBuilder
    {
        /// <summary>
        /// Slab corners for each face in cell-local units, indexed by the CubeFace value; z spans 0
        /// to 0.125, which is the door's thickness.
        /// </summary>
        private readonly Vector3[][] _vertices = {
            new[]{new Vector3(0, 0, 0.125f), new Vector3(0, 1, 0.125f), new Vector3(1, 1, 0.125f), new Vector3(1, 0, 0.125f)}, // back
            new[]{new Vector3(1, 0, 0), new Vector3(1, 1, 0), new Vector3(0, 1, 0), new Vector3(0, 0, 0)}, // forward            
            new[]{new Vector3(1, 0, 0.125f), new Vector3(1, 1, 0.125f), new Vector3(1, 1, 0), new Vector3(1, 0, 0)}, // right
            new[]{new Vector3(0, 0, 0), new Vector3(0, 1, 0), new Vector3(0, 1, 0.125f), new Vector3(0, 0, 0.125f)}, // left
            new[]{new Vector3(1, 1, 0), new Vector3(1, 1, 0.125f), new Vector3(0, 1, 0.125f), new Vector3(0, 1, 0)}, // up
            new[]{new Vector3(0, 0, 0), new Vector3(0, 0, 0.125f), new Vector3(1, 0, 0.125f), new Vector3(1, 0, 0)}                 // down
        };

        public DoorBuilder(IAtlasResources atlasResources, ILightCalculationService lightCalcService, ISunLightService sunLightService, 
            IMeshDataFactory meshDataFactory, IOptions options) 
            : base(atlasResources, lightCalcService, sunLightService, meshDataFactory, options)
        {
        }

        public override Vector3[][] Vertices
        {
            get { return _vertices; }
        }

        public override bool Build(Vector3i localPos, Vector3i worldPos, IMap map, IMeshData mesh, bool onlyLight, BlockData blockData, Planet.Model.Map.Block.Block block)
        {
            // The cast throws if the block is not a DoorBlock, so every block passed here has to
            // be one.
            var door = (DoorBlock) block;

            var facesMask = blockData.FacesMask;
            // Bit layout of Data: bits 0-1 are the rotation, bit 2 is open and bit 4 is the upper
            // half. The same two low bits are read again below as the hinge.
            var open = (blockData.Data & 4) == 4;
            var rotation = blockData.Data & 0x3;
            var up = (blockData.Data & 0x10) == 0x10;

            var hinge = blockData.Data & 0x3;

            // Shifts the rotation back a quarter turn, and opening adds one turn back. Example:
            // Data 0x15 (upper, open, rotation 1) gives (1+3)%4 = 0, then 1, so the angle is -90.
            // Rotation can reach 4, giving ±360, which is no turn at all.
            rotation = (rotation + 3) % 4;
            if (open) rotation++;

            // Upper halves turn in the opposite direction.
            var angle = (up ? -90 : 90) * rotation;

            Vector3 offset = block.GetOffset(blockData.Metadata);
            
            for (int i = 0; i < Faces.Length; i++)
            {
                if ((facesMask & (1 << i)) == 0) continue;

                var face = Faces[i];

                if (!onlyLight)
                {
                    BuildFace(face, door, localPos, mesh, blockData.Metadata, offset);
                }

                // The light neighbour starts from the face's own outward direction.
                var dir = (Vector3)Vector3i.Directions[i];

                // Face 0 always takes light from the door's own cell. The Back face does too when
                // the door is open or is the upper half.
                if ((up && !open && face == CubeFace.Back) || (open && face == 0 || (!open && face == 0)||( open && face == CubeFace.Back)))
                {
                    dir = Vector3.zero;
                }

                // Turns the direction with the door. Rounding x and z snaps it back to a grid
                // offset, and the vertical part is dropped.
                dir = Quaternion.Euler(0, angle, 0) * dir;

                var light = new Vector3i(MathU.RoundToInt(dir.x), 0, MathU.RoundToInt(dir.z));
                
                if (up)
                {
                    if (hinge == 1 || hinge == 3)
                    {
                        // On the upper half with hinge 1 or 3, the sampled neighbour is mirrored
                        // to the opposite side.
                        light = -light;
                    }
                }

                var lightPos = worldPos + light;

                // 4 is the vertex count of one quad.
                BuildFaceLight(map, face, lightPos, mesh, 4);
            }

            return true;
        }
        
        /// <summary>
        /// Appends one rotated, shifted quad for a door face. It reads hinge, open and upper bits
        /// from the metadata byte it is given, not from Data. A shift of 0.875 is 1 minus the 0.125
        /// thickness, so it moves the slab across the cell.
        /// </summary>
        private void        BuildFace(CubeFace face, DoorBlock cube, Vector3 position, IMeshData mesh, byte data, Vector3 offset = default(Vector3))
        {
            var indices = mesh.GetIndices(AtlasResources.GetAtlas(cube));
            Rect uv = cube.GetFace(face, CardinalDirections.None, data);

            int faceId = (int)face;
            var openOffset = (data & 4) == 4;
            int angle = 0;

            Vector3 vertOffset = Vector3.zero;

            int hinge = data & 0x3;
            bool up = (data & 0x10) == 0x10;
            
            // The hinge is masked to two bits, so these four cases cover every value. Example:
            // hinge 2, closed, lower half gives angle 90 and no shift; with the upper bit it gives
            // -90 and a shift of -0.875 along x.
            switch (hinge)
            {
                case 3:
                    if (openOffset)
                    {
                        vertOffset = !up ? new Vector3(-0.875f, 0, 0) : Vector3.zero;
                        angle = -90;
                    }
                    else
                    {
                        vertOffset = !up ? Vector3.zero : new Vector3(0, 0, 0.875f);
                        angle = !up ? 180 : 0;
                    }
                    break;
                case 2:
                    if (openOffset)
                    {
                        angle = 180;
                        vertOffset = !up ? new Vector3(0, 0, -0.875f) : Vector3.zero;
                    }
                    else
                    {
                        angle = !up ? 90 : -90;
                        vertOffset = !up ? Vector3.zero : new Vector3(-0.875f, 0, 0);
                    }
                    break;
                case 0:
                    if (openOffset)
                    {
                        vertOffset = !up ? new Vector3(0, 0, 0.875f) : Vector3.zero;
                    }
                    else
                    {
                        angle = !up ? -90 : 90;
                        vertOffset = !up ? Vector3.zero : new Vector3(-0.875f, 0, 0);
                    }
                    break;
                case 1:
                    if (openOffset)
                    {
                        vertOffset = !up ? new Vector3(0.875f, 0, 0) : Vector3.zero;
                        angle = 90;
                    }
                    else
                    {
                        angle = !up ? 0 : -180;
                        vertOffset = !up ? Vector3.zero : new Vector3(0, 0, -0.875f);
                    }
                    break;
            }

            // Indices are made from the vertex count before the new vertices are added, so they
            // point at the four about to be appended. Swapping these calls would misplace them.
            BuildUtils.AddFaceIndices(mesh.Vertices.Count, indices);

            Vector3[] v = new Vector3[4];

            Quaternion quaternion = Quaternion.Euler(0, angle, 0);

            for (int i = 0; i < v.Length; i++)
            {
                Vector3 vertice = Vertices[faceId][i];
                // Rotation is about the cell-corner origin. The block offset is added after
                // rotating, so it is not turned.
                v[i] = quaternion * vertice + offset;
            }

            // The hinge shift is added together with the cell position and is also left unrotated.
            BuildUtils.AddVertices(mesh.Vertices, v, position + vertOffset);
            BuildUtils.AddFaceUV(uv, mesh.Uv);
        }
    }
}
