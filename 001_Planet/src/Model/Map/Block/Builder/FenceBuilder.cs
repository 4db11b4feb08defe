/*
 * Builds a fence block as a central post plus horizontal rails toward each neighbour it connects
 * to. Build first handles two special faces-mask values, then emits the post faces enabled in the
 * mask with their light, and then calls BuildSides. BuildSides asks the FenceBlock about the four
 * horizontal neighbours. For each connected one it emits two rails, each a four-sided box rotated
 * about the cell centre, and lights every rail face. With onlyLight set, geometry is skipped but
 * every light call still runs.
 */
using System;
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
    public class FenceBuilder : BlockBuilder, IFenceBuilder
    {
        private const float ThicknessVerticalBlock = 0.25f;
        /// <summary>
        /// ValueB and ValueC bound the post from 0.375 to 0.625, a width of 0.25. ValueA to ValueD
        /// run the rail from 0.125 to 0.5 out from the centre, so it starts at the post's face and
        /// ends at the cell edge. ValueE and ValueF give the rail a 0.125 thickness.
        /// </summary>
        private const float ValueA = 0.125f;
        private const float ValueB = 0.375f;
        private const float ValueC = 0.625f;
        private const float ValueD = 0.5f;
        private const float ValueE = -0.0625f;
        private const float ValueF = 0.0625f;

        /// <summary>
        /// Rail quads relative to the cell centre, pointing along +x before rotation, at a height
        /// of 0.75 to 0.9375. There are four long faces and no end caps.
        /// </summary>
        private readonly Vector3[][] _sideVertices = {
            new[]{new Vector3(ValueA, 0.75f, ValueE), new Vector3(ValueD, 0.75f, ValueE), new Vector3(ValueD, 0.9375f, ValueE), new Vector3(ValueA, 0.9375f, ValueE)}, // back
            new[]{new Vector3(ValueA, 0.9375f, ValueF), new Vector3(ValueD, 0.9375f, ValueF), new Vector3(ValueD, 0.75f, ValueF), new Vector3(ValueA, 0.75f, ValueF)}, // forward            
            new[]{new Vector3(ValueA, 0.9375f, ValueE), new Vector3(ValueD, 0.9375f, ValueE), new Vector3(ValueD, 0.9375f, ValueF), new Vector3(ValueA, 0.9375f, ValueF)}, // right
            new[]{new Vector3(ValueA, 0.75f, ValueF), new Vector3(ValueD, 0.75f, ValueF), new Vector3(ValueD, 0.75f, ValueE), new Vector3(ValueA, 0.75f, ValueE)}, // left
        };
        
        /// <summary>
        /// Post quads in cell space: a full-height column on the centre quarter of the cell.
        /// </summary>
        private readonly Vector3[][] _vertices = {
            new[]{new Vector3(ValueB, 0, ValueC), new Vector3(ValueB, 1, ValueC), new Vector3(ValueC, 1, ValueC), new Vector3(ValueC, 0, ValueC)}, // back
            new[]{new Vector3(ValueC, 0, ValueB), new Vector3(ValueC, 1, ValueB), new Vector3(ValueB, 1, ValueB), new Vector3(ValueB, 0, ValueB)}, // forward            
            new[]{new Vector3(ValueC, 0, ValueC), new Vector3(ValueC, 1, ValueC), new Vector3(ValueC, 1, ValueB), new Vector3(ValueC, 0, ValueB)}, // right
            new[]{new Vector3(ValueB, 0, ValueB), new Vector3(ValueB, 1, ValueB), new Vector3(ValueB, 1, ValueC), new Vector3(ValueB, 0, ValueC)}, // left
            new[]{new Vector3(ValueB, 1, ValueB), new Vector3(ValueC, 1, ValueB), new Vector3(ValueC, 1, ValueC), new Vector3(ValueB, 1, ValueC)}, // up
            new[]{new Vector3(ValueB, 0, ValueB), new Vector3(ValueB, 0, ValueC), new Vector3(ValueC, 0, ValueC), new Vector3(ValueC, 0, ValueB)}                 // down
        };

        public FenceBuilder(IAtlasResources atlasResources, ILightCalculationService lightCalcService, ISunLightService sunLightService, IMeshDataFactory meshDataFactory, IOptions options) 
            : base(atlasResources, lightCalcService, sunLightService, meshDataFactory, options)
        {
        }

        public override Vector3[][] Vertices
        {
            get { return _vertices; }
        }


        public override bool Build(Vector3i localPos, Vector3i worldPos, IMap map, IMeshData mesh, bool onlyLight, BlockData blockData, Planet.Model.Map.Block.Block block)
        {
            byte facesMask = blockData.FacesMask;
            if (facesMask == 0)
            {
                // An empty mask reports that nothing was built.
                return false;
            }
            if (facesMask == 128)
            {
                // A mask of exactly 128 (bit 7 alone) returns true without emitting the post or
                // any rails.
                return true;
            }
            
            for (int i = 0; i < Faces.Length; i++)
            {
                if ((facesMask & (1 << i)) != 0)
                {
                    var face = Faces[i];


                    if (!onlyLight)
                    {
                        // Geometry comes from the block's own Vertices for face i, while the light
                        // count comes from this builder's table.
                        BuildFace(face, block, localPos, mesh, block.Vertices[i], blockData.Metadata);
                    }

                    var lightPos = worldPos + block.GetAlphaCoords(face);
                    BuildFaceLight(map, face, lightPos, mesh, Vertices[i].Length);
                }
            }

            // Rails are added even when no post face is enabled, as long as the mask was neither 0
            // nor exactly 128.
            BuildSides(localPos, worldPos, map, mesh, (FenceBlock) block, onlyLight);

            return true;
        }

        private void BuildSides(Vector3 localPos, Vector3i worldPos, IMap map, IMeshData mesh, FenceBlock block, bool onlyLight)
        {
            // Rail vertices are centred on the origin, so they are rotated there and then moved to
            // the cell centre.
            Vector3 offset = new Vector3(0.5f, 0f, 0.5f);

            // x steps through 0, 90, 180 and 270 degrees, each paired with one neighbour
            // direction.
            for (int x = 0; x < 360; x += 90)
            {
                var neighbour = Vector3i.Zero;

                switch (x)
                {
                    case 0: neighbour = Vector3i.Right; break;
                    case 90: neighbour = Vector3i.Back; break;
                    case 180: neighbour = Vector3i.Left; break;
                    case 270: neighbour = Vector3i.Forward; break;
                }

                var side = block.CheckNeighborBlock(map, worldPos, neighbour);

                if (!side)
                {
                    continue;
                }

                for (int h = 0; h < 2; h++)
                {
                    // The second rail sits 0.375 lower, at y 0.375 to 0.5625, below the top rail
                    // at 0.75 to 0.9375.
                    var heightOffset = new Vector3(0, h*ValueB, 0);
                    var quaternion = Quaternion.Euler(0, x, 0);
          
                    for (var i = 0; i < _sideVertices.Length; i++)
                    {
                        // The clone gives v four corners even under onlyLight, where its length
                        // still feeds the light call.
                        var v = (Vector3[]) _sideVertices[i].Clone();

                        // Rail faces reuse the first four face entries. The light position uses
                        // that unrotated face, not the direction the rail is turned to.
                        var face = Faces[i];

                        if (!onlyLight)
                        {
                            for (int j = 0; j < _sideVertices[i].Length; j++)
                            {
                                v[j] = _sideVertices[i][j] - heightOffset;
                                v[j] = quaternion*v[j];
                            }

                            var indices = mesh.GetIndices(AtlasResources.GetAtlas(block));
                            Rect uv = block.GetSideFace();

                            BuildUtils.AddFaceIndices(mesh.Vertices.Count, indices);
                            BuildUtils.AddVertices(mesh.Vertices, v, localPos+offset);
                            BuildUtils.AddFaceUV(uv, mesh.Uv);
                        }

                        var lightPos = worldPos + block.GetAlphaCoords(face);
                        BuildFaceLight(map, face, lightPos, mesh, v.Length);
                    }
                }
            }
        }
    }
}
