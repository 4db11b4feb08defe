/*
 * Places a torch cross either upright or leaning against a wall. For metadata 1 to 4 it tilts a
 * copy of the cross vertices by 30 degrees and moves it toward one side of the cell. Any other
 * value keeps the torch upright at localPos.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Options;
using Planet.Service.Environment;
using Planet.Service.Map;
using Planet.Tools;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Builder
{
    public class TorchBuilder : CrossBuilder, ITorchBuilder
    {
        public TorchBuilder(IAtlasResources atlasResources, ILightCalculationService lightCalcService,
            ISunLightService sunLightService, IMeshDataFactory meshDataFactory, IOptions options)
            : base(atlasResources, lightCalcService, sunLightService, meshDataFactory, options)
        { }

        protected override void AddVertices(Vector3 localPos, IMeshData mesh, BlockData blockData)
        {
            Quaternion rotation = Quaternion.identity;
            Vector3 pos = Vector3.zero;
            // Values 4 and 3 lean about X and shift along Z in opposite directions; 2 and 1 do the
            // same about Z and along X.
            switch (blockData.Metadata)
            {
                case 4:
                    rotation = Quaternion.Euler(-30, 0, 0);
                    pos = new Vector3(0, -0.1f, 0.6f);
                    break;
                case 3:
                    rotation = Quaternion.Euler(30, 0, 0);
                    pos = new Vector3(0, 0.4f, -0.45f);
                    break;
                case 2:
                    rotation = Quaternion.Euler(0, 0, 30);
                    pos = new Vector3(0.6f, -0.1f, 0);
                    break;
                case 1:
                    rotation = Quaternion.Euler(0, 0, -30);
                    pos = new Vector3(-0.45f, 0.4f, 0);
                    break;
            }
            Vector3[] verts = new Vector3[Vertices.Length];
            // Copied so the rotation does not change the shared Vertices.
            System.Array.Copy(Vertices, verts, Vertices.Length);
            for (int i = 0; i < Vertices.Length; i++)
                verts[i] = rotation * verts[i];
            BuildUtils.AddVertices(mesh.Vertices, verts, localPos + pos);
        }
    }
}
