/*
 * Generates the mesh and the light for a brewing stand out of three pieces: a thin central rod,
 * three small base slabs around it, and three upright blades fanned out by rotation. Build walks
 * the face mask once for the rod and once per slab, then adds the blades without consulting the
 * mask. Each piece ORs a different value into the block metadata before asking the block for its
 * texture face. When onlyLight is set, the geometry calls are skipped but light is still added for
 * every quad a full build would create.
 */
using Ninject;
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map;
using Planet.Model.Map.Block;
using Planet.Model.Map.Block.Data;
using Planet.Model.Options;
using Planet.Service.Environment;
using Planet.Service.Map;
using Planet.Tools;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Builder
{
    public class BrewingStandBuilder : BlockBuilder, IBrewingStandBuilder
    {
        /// <summary>
        /// Moves the rotated blades from the block corner to the block centre, because they are
        /// rotated about the local origin.
        /// </summary>
        private readonly Vector3 _sideCorrection = new Vector3(0.5f, 0f, 0.5f);

        /// <summary>
        /// Positions for the three base slabs. The template slab spans x 5..11 and z 1..7
        /// sixteenths, so the second entry shifts it to x 1..7, z 8..14 and the third to x 9..15, z
        /// 8..14.
        /// </summary>
        private readonly Vector3[] _bottomOffset =
        {
            Vector3.zero,
            new Vector3(-4/16f, 0, 7/16f),
            new Vector3(4/16f, 0, 7/16f)
        };


        /// <summary>
        /// Rod quads in sixteenths: a 2x2 column over x and z 7..9 rising to height 14, indexed the
        /// same way as the face mask bits.
        /// </summary>
        private readonly Vector3[][] _centralVertices =
        {
            new[] {(new Vector3(7, 0, 9))/16f, (new Vector3(7, 14, 9))/16f, (new Vector3(9, 14, 9))/16f, (new Vector3(9, 0, 9))/16f},
            new[] {(new Vector3(9, 0, 7))/16f, (new Vector3(9, 14, 7))/16f, (new Vector3(7, 14, 7))/16f, (new Vector3(7, 0, 7))/16f},
            new[] {(new Vector3(9, 0, 9))/16f, (new Vector3(9, 14, 9))/16f, (new Vector3(9, 14, 7))/16f, (new Vector3(9, 0, 7))/16f},
            new[] {(new Vector3(7, 0, 7))/16f, (new Vector3(7, 14, 7))/16f, (new Vector3(7, 14, 9))/16f, (new Vector3(7, 0, 9))/16f},
            new[] {(new Vector3(9, 14, 7))/16f, (new Vector3(9, 14, 9))/16f, (new Vector3(7, 14, 9))/16f, (new Vector3(7, 14, 7))/16f},
            new[] {(new Vector3(7, 0, 7))/16f, (new Vector3(7, 0, 9))/16f, (new Vector3(9, 0, 9))/16f, (new Vector3(9, 0, 7))/16f}
        };

        private readonly Vector3[][] _bottomVertices =
        {
            new[] {(new Vector3(5, 0, 7))/16f, (new Vector3(5, 2, 7))/16f, (new Vector3(11, 2, 7))/16f, (new Vector3(11, 0, 7))/16f},
            new[] {(new Vector3(11, 0, 1))/16f, (new Vector3(11, 2, 1))/16f, (new Vector3(5, 2, 1))/16f, (new Vector3(5, 0, 1))/16f},
            new[] {(new Vector3(11, 0, 7))/16f, (new Vector3(11, 2, 7))/16f, (new Vector3(11, 2, 1))/16f, (new Vector3(11, 0, 1))/16f},
            new[] {(new Vector3(5, 0, 1))/16f, (new Vector3(5, 2, 1))/16f, (new Vector3(5, 2, 7))/16f, (new Vector3(5, 0, 7))/16f},
            new[] {(new Vector3(11, 2, 1))/16f, (new Vector3(11, 2, 7))/16f, (new Vector3(5, 2, 7))/16f, (new Vector3(5, 2, 1))/16f},
            new[] {(new Vector3(5, 0, 1))/16f, (new Vector3(5, 0, 7))/16f, (new Vector3(11, 0, 7))/16f, (new Vector3(11, 0, 1))/16f}
        };

        /// <summary>
        /// Blade template: a full-height quad in the x = 0 plane running from z = 0 to z = -0.5, so
        /// it is half a block long.
        /// </summary>
        private readonly Vector3[] _sideVertices =
        {
            new Vector3(0, 0, 0),
            new Vector3(0, 1, 0),
            new Vector3(0, 1, -0.5f),
            new Vector3(0, 0, -0.5f)
        };

        public BrewingStandBuilder(IAtlasResources atlasResources, ILightCalculationService lightCalcService,
            ISunLightService sunLightService, IMeshDataFactory meshDataFactory, IOptions options)
            : base(atlasResources, lightCalcService, sunLightService, meshDataFactory, options)
        {}

        public override Vector3[][] Vertices
        {
            get { return _centralVertices; }
        }

        //Method for building brewing stand block 
        public override bool Build(Vector3i localPos, Vector3i worldPos, IMap map, IMeshData mesh, bool onlyLight,
            BlockData blockData, Block block)
        {
            byte facesMask = blockData.FacesMask;

            // An empty mask means nothing to draw and reports false; 128 reports the block as
            // built but adds no geometry.
            if (facesMask == 0)
            {
                return false;
            }

            if (facesMask == 128)
            {
                return true;
            }

            var central = _centralVertices;
            //Metadata used for texture addressing
            var meta = (byte)(blockData.Metadata | 16);

            for (var i = 0; i < Faces.Length; i++)
            {
                // Bit i selects Faces[i] and the rod quad at index i, so a mask of 0b000101 emits
                // only entries 0 and 2.
                if ((facesMask & (1 << i)) != 0)
                {
                    var face = Faces[i];
                    if (!onlyLight)
                    {
                        BuildFace(face, block, localPos, mesh, central[i], meta);
                    }
                    var alpha = worldPos + block.GetAlphaCoords(face);
                    BuildFaceLight(map, face, alpha, mesh, central[i].Length);
                }
            }

            var bottom = _bottomVertices;
            meta = (byte)(blockData.Metadata | 8);

            for (var i = 0; i < _bottomOffset.Length; i++)
            {
                for (var j = 0; j < Faces.Length; j++)
                {
                    if ((facesMask & (1 << j)) != 0)
                    {
                        var face = Faces[j];
                        if (!onlyLight)
                        {
                            // Slabs are emitted by hand rather than through BuildFace so each copy
                            // can be shifted by its offset; texture lookup always uses North.
                            var indices = mesh.GetIndices(AtlasResources.GetAtlas(block));
                            var face1 = block.GetFace(face, CardinalDirections.North, meta);
                            BuildUtils.AddFaceIndices(mesh.Vertices.Count, indices);
                            BuildUtils.AddVertices(mesh.Vertices, bottom[j], (Vector3) localPos + _bottomOffset[i]);
                            BuildUtils.AddFaceUV(face1, mesh.Uv);
                        }
                        var alpha = worldPos + block.GetAlphaCoords(face);
                        BuildFaceLight(map, face, alpha, mesh, bottom[j].Length);
                    }
                }
            }

            // Working copy that receives each rotated blade, leaving the template unchanged for
            // the next angle.
            var side = (Vector3[]) _sideVertices.Clone();

            //Metadata used for texture addressing
            meta = (byte)(blockData.Metadata | 24);
            var n = 0;
            var m = 0;
            // Three passes at 0, 120 and 240 degrees. For n = 0, the template corner (0, 1, -0.5)
            // plus the centre correction lands at (0.5, 1, 0).
            while (n < 360)
            {
                if (!onlyLight)
                {
                    for (int i = 0; i < _sideVertices.Length; i++)
                    {
                        side[i] = _sideVertices[i];
                        side[i] = Quaternion.Euler(0, n, 0) * side[i];
                    }
                    var indices = mesh.GetIndices(AtlasResources.GetAtlas(block));
                    // m steps through the first three Faces entries only to vary the texture per
                    // blade; light always uses the Front face.
                    var face = block.GetFace(Faces[m], CardinalDirections.North, meta);
                    BuildUtils.AddFaceIndices(mesh.Vertices.Count, indices);
                    BuildUtils.AddVertices(mesh.Vertices, side, (Vector3) localPos + _sideCorrection);
                    BuildUtils.AddFaceUV(face, mesh.Uv);
                }
                var alpha = worldPos + block.GetAlphaCoords(CubeFace.Front);
                BuildFaceLight(map, CubeFace.Front, alpha, mesh, _sideVertices.Length);
                n += 120;
                m++;
            }
            return true;
        }
    }
}
