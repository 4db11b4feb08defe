/*
 * Builds a stem as the cross from CrossBuilder plus, when the block's state allows, one upright
 * side quad. It first raises the shared cross vertices and reads the state from the map. For any
 * state other than -1 it adds a quad turned 90 degrees per state step, along with its light. It
 * then lowers the cross vertices back and passes to the base Build, which makes the cross.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Data;
using Planet.Model.Options;
using Planet.Service.Environment;
using Planet.Service.Map;
using Planet.Tools;
using Planet.Tools.AdditionalExtensions;
using Planet.Tools.Map;
using System.Collections.Generic;
using UnityEngine;

namespace Planet.Model.Map.Block.Builder
{
    public class StemBuilder : CrossBuilder, IStemBuilder
    {
        /// <summary>
        /// Y is 0 because the side quad's corners already run from 0 to 1 in height; only X and Z
        /// are centred.
        /// </summary>
        private readonly Vector3 _correction = new Vector3(0.5f, 0.0f, 0.5f);

        private readonly Vector3[] _sideVertices = {
            new Vector3(-0.5f, 0, 0),
            new Vector3(-0.5f, 1f, 0),
            new Vector3(0.5f, 1f, 0),
            new Vector3(0.5f, 0, 0)
        };

        public StemBuilder(IAtlasResources atlasResources, ILightCalculationService lightCalcService,
                           ISunLightService sunLightService, IMeshDataFactory meshDataFactory, IOptions options)
            : base(atlasResources, lightCalcService, sunLightService, meshDataFactory, options)
        { }

        public override bool Build(Vector3i localPos, Vector3i worldPos, IMap map, IMeshData mesh, 
            bool onlyLight, BlockData blockData, Block block)
        {
            // This temporarily lifts the shared cross vertices from the -0.5..0.5 range to 0..1,
            // so they sit on the same base as _correction, which has y = 0. They are lowered again
            // before the cross is built.
            for (int i = 0; i < Vertices.Length; i++)
            {
                // The tolerance of 1e-6 absorbs float error; corners at any other height are left
                // alone.
                if (Vertices[i].y.Approximately(0.5f, 1e-06f))
                    Vertices[i] = new Vector3(Vertices[i].x, 1f, Vertices[i].z);
                else if (Vertices[i].y.Approximately(-0.5f, 1e-06f))
                    Vertices[i] = new Vector3(Vertices[i].x, 0, Vertices[i].z);
            }

            StemBlock stemBlock = (StemBlock)block;
            int state = stemBlock.GetState(map, worldPos.X, worldPos.Y, worldPos.Z);
            // A state of -1 means no side quad and no light for it.
            if (state != -1)
            {
                // Yaw of -90 degrees per state: state 1 turns the corner (0.5, 0, 0) into (0, 0,
                // 0.5), so the quad moves from the X axis onto the Z axis.
                Quaternion q = Quaternion.Euler(0, -90 * state, 0);

                // Cloned so the rotation never changes _sideVertices for later calls.
                Vector3[] verts = (Vector3[])_sideVertices.Clone();

                if (!onlyLight)
                {
                    for (int i = 0; i < _sideVertices.Length; i++)
                        verts[i] = q * verts[i];

                    List<int> indices = mesh.GetIndices(AtlasResources.GetAtlas(block));
                    // The side quad uses the block's Top face texture with North direction.
                    Rect rect = block.GetFace(CubeFace.Top, CardinalDirections.North, 0);
                    BuildUtils.AddFaceIndices(mesh.Vertices.Count, indices);
                    BuildUtils.AddVertices(mesh.Vertices, verts, localPos + _correction);
                    BuildUtils.AddFaceUV(rect, mesh.Uv);
                }
                Vector3i lightPos = worldPos + block.GetAlphaCoords(CubeFace.Front);
                BuildFaceLight(map, CubeFace.Front, lightPos, mesh, _sideVertices.Length);
            }

            for (int i = 0; i < Vertices.Length; i++)
            {
                // Exact inverse of the earlier lift, mapping 1 back to 0.5 and 0 back to -0.5. It
                // must run before base.Build so the cross is built from its usual range.
                if (Vertices[i].y.Approximately(1f, 1e-06f))
                    Vertices[i] = new Vector3(Vertices[i].x, 0.5f, Vertices[i].z);
                else if (Vertices[i].y.Approximately(0, 1e-06f))
                    Vertices[i] = new Vector3(Vertices[i].x, -0.5f, Vertices[i].z);
            }
            return base.Build(localPos, worldPos, map, mesh, onlyLight, blockData, block);
        }
    }
}
