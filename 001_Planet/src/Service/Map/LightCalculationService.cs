/*
 * Recomputes sky or block light around one changed block with a flood fill over two queues built
 * on one shared array. UpdateLight compares the block's computed value with its saved one. If the
 * block got darker, AddPossibleInheritors zeroes the cells that took light from it and queues the
 * light of surviving neighbors for refill. If it got brighter, the block itself seeds the refill.
 * ProcessQueue then spreads increases outward, writing values into the map and marking nearby
 * chunklets dirty. Initialize must set the map before any other call.
 */
using System;
using System.Collections.Generic;
using Planet.Enums;
using Planet.Model.Map;
using Planet.Tools.AdditionalExtensions;
using Planet.Tools.Light;
using Planet.Tools.Map;
using UnityEngine;
using Chunk = Planet.Model.Map.Chunk;

namespace Planet.Service.Map {
    public class LightCalculationService : ILightCalculationService {
        public const byte MaxLight = 15;
        public const byte MinLight = 0;
        public const float MinLightLevelFrom = 0.845f;
        public const float MinLightLevelStep = 0.007f;
        public const float MinLightLevelTo = 0.901f;
        public const byte SolidBlockLightLevel = 255;
        /// <summary>
        /// Brightness per light level 0 to 15; the array is static and SetLightCoef rewrites it in
        /// place, so the change affects every instance.
        /// </summary>
        public static readonly float[] LightCoef
            = {
                0.175f, 0.230f, 0.285f, 0.340f, 0.395f, 0.450f, 0.505f, 0.560f, 0.615f,
                0.670f, 0.725f, 0.780f, 0.835f, 0.890f, 0.945f, 1.000f
            };

        private readonly LightCalculationQueue _preQueue;
        private readonly LightCalculationQueue _postQueue;
        private readonly int[] _queueData = new int[4991];
        private readonly List<Vector3i> _chunkletCoords = new List<Vector3i>(4);

        private IMap _map;

        public LightCalculationService() {
            _preQueue = new LightCalculationQueue(_queueData);
            _postQueue = new LightCalculationQueue(_queueData);
        }

        public void Initialize(IMap map) {
            _map = map;
        }

        public float GetLightIntensityByOffset(int lightLevelOffset) {
            // Offset 0 maps to level 15, and offset -3 maps to index 12 (0.780 by default);
            // offsets beyond the table go through Clamp with bounds 0 and 15.
            return LightCoef[(15 + lightLevelOffset).Clamp(0, LightCoef.Length - 1)];
        }

        public float GetLightIntensityByLightLevel(int lightLevel) {
            return LightCoef[lightLevel.Clamp(0, LightCoef.Length - 1)];
        }

        public void SetLightCoef(float darkAreaBrightness) {
            // set multipliers for light levels
            for (var i = LightCoef.Length - 2; i >= 0; i--) {
                LightCoef[i] = LightCoef[i + 1] * darkAreaBrightness;
            }
        }

        public void UpdateLight(LightType lightType, int x, int y, int z) {
            PreFillQueue(lightType, x, y, z);
            ProcessQueue(lightType, x, y, z);
        }

        private void PreFillQueue(LightType lightType, int x, int y, int z) {
            _preQueue.Init(x, y, z);
            _postQueue.Init(x, y, z);

            // Both queues restart at the changed block; if its recomputed light equals the saved
            // value, nothing is queued and ProcessQueue finds its queue empty.
            var savedLight = _map.GetSavedLight(lightType, x, y, z);
            var opacity = _map.GetBlockLightOpacity(x, y, z);
            var lightValue = ComputeLightValue(lightType, x, y, z, opacity);
            if (lightValue != savedLight) {
                _preQueue.Add(x, y, z, savedLight);
                // A drop runs the removal pass first so stale light is cleared before the refill;
                // a rise only needs the block itself in the post-queue.
                if (lightValue < savedLight) {
                    AddPossibleInheritors(lightType);
                } else {
                    _postQueue.Add(x, y, z, 0);
                }
            }
        }

        private void ProcessQueue(LightType lightType, int x, int y, int z) {
            while (_postQueue.Next()) {
                var nx = _postQueue.GetX();
                var ny = _postQueue.GetY();
                var nz = _postQueue.GetZ();
                var pos = new Vector3i(nx, ny, nz);
                var savedLight = _map.GetSavedLight(lightType, nx, ny, nz);
                // Opacity is raised to at least 1, so light falls by one or more per step and the
                // spread terminates.
                var opacity = Math.Max(1, _map.GetBlockLightOpacity(nx, ny, nz));
                var lightValue = ComputeLightValue(lightType, nx, ny, nz, opacity);
                var originalPosition = new Vector3i(x, y, z);
                if (lightValue == savedLight) {
                    continue;
                }

                if (lightValue == MaxLight && !pos.Equals(originalPosition)) {
                    continue;
                }

                _map.SetLightValue(lightType, nx, ny, nz, lightValue);
                SetLightDirty(pos);

                // Neighbors are visited only when this cell got brighter and lies within Manhattan
                // distance 15 of the start.
                if (lightValue <= savedLight || Vector3i.ManhattanDistance(pos, originalPosition) > MaxLight) {
                    continue;
                }

                for (var i = 0; i < Vector3i.Directions.Length; i++) {
                    var bp = pos + Vector3i.Directions[i];
                    var bpLight = _map.GetSavedLight(lightType, bp.X, bp.Y, bp.Z);
                    var bpOpacity = Math.Max(1, _map.GetBlockLightOpacity(bp.X, bp.Y, bp.Z));
                    // Example: a cell at 12 next to an opacity-0 block queues that block with
                    // target 11, but only if its saved light is below 11.
                    var targetLight = lightValue - bpOpacity;
                    if (bpLight >= targetLight) {
                        continue;
                    }

                    _postQueue.Add(bp.X, bp.Y, bp.Z, targetLight);
                }
            }
        }

        private void AddPossibleInheritors(LightType lightType) {
            while (_preQueue.Next()) {
                var x = _preQueue.GetX();
                var y = _preQueue.GetY();
                var z = _preQueue.GetZ();
                var pos = new Vector3i(x, y, z);
                var savedLight = _preQueue.GetLight();
                _map.SetLightValue(lightType, x, y, z, 0);
                SetLightDirty(pos);

                var opacity = _map.GetBlockLightOpacity(x, y, z);
                var lightValue = (lightType == LightType.Sky) ? 0 : _map.GetBlockGlowValue(x, y, z);
                for (var i = 0; i < Vector3i.Directions.Length; i++) {
                    var bp = pos + Vector3i.Directions[i];
                    if (_preQueue.Contains(bp.X, bp.Y, bp.Z)) {
                        continue;
                    }

                    var bpLight = _map.GetSavedLight(lightType, bp.X, bp.Y, bp.Z);
                    if (bpLight <= 0) {
                        continue;
                    }

                    var bpOpacity = Math.Max(1, _map.GetBlockLightOpacity(bp.X, bp.Y, bp.Z));
                    var targetLight = savedLight - bpOpacity;
                    // A neighbor exactly one opacity step below the removed value is treated as
                    // lit by this cell and is cleared too (saved 14, neighbor 13, opacity 1). Any
                    // other lit neighbor is kept as a source and gives this cell a refill
                    // candidate of its light minus this cell's raw opacity.
                    if (bpLight == targetLight) {
                        _preQueue.Add(bp.X, bp.Y, bp.Z, targetLight);
                    } else {
                        lightValue = Math.Max(bpLight - opacity, lightValue);
                    }
                }

                // Cells that remaining sources can relight go to the post-queue, which
                // ProcessQueue spreads afterward.
                if (lightValue > 0) {
                    _postQueue.Add(x, y, z, lightValue);
                }
            }
        }

        private int ComputeLightValue(LightType lightType, int x, int y, int z, int opacity) {
            var pos = new Vector3i(x, y, z);
            // A sky-light cell at or above the heightmap gets full light without its neighbors
            // being read.
            if (lightType == LightType.Sky && CanBlockSeeTheSky(pos)) {
                return MaxLight;
            }

            opacity = Math.Max(1, opacity);
            // Otherwise the value starts at the block's own glow (0 for sky light) and takes the
            // brightest neighbor minus opacity; neighbors at 10 and 7 with opacity 1 give 9.
            var lightValue = (lightType == LightType.Sky) ? 0 : _map.GetBlockGlowValue(x, y, z);
            for (var i = 0; i < Vector3i.Directions.Length; i++) {
                var direction = Vector3i.Directions[i];
                var bpLight = _map.GetSavedLight(lightType, pos.X + direction.X,
                    pos.Y + direction.Y, pos.Z + direction.Z) - opacity;
                if (bpLight > lightValue) {
                    lightValue = bpLight;
                }
            }

            return lightValue;
        }

        public bool CanBlockSeeTheSky(Vector3i pos) {
            return GetHeightFromHeightMap(pos) <= pos.Y;
        }

        private short GetHeightFromHeightMap(Vector3i worldPos) {
            var chunkPosition = Chunk.ToChunkPosition(worldPos);
            // Positions outside a valid chunk report Chunk.SIZE_Y, so they see the sky only when y
            // is at least that height.
            if (!_map.IsCorrectChunkPosition(chunkPosition)) {
                return Chunk.SIZE_Y;
            }

            var localPosition = Chunk.ToLocalPosition(worldPos);
            var chunk = _map.GetChunk(chunkPosition);
            return chunk.HeightMap[localPosition.X][localPosition.Z];
        }

        private void SetLightDirty(Vector3i blockPos) {
            // Marks the chunklet of each neighbor position, and the list ensures a chunklet shared
            // by several neighbors is marked only once.
            _chunkletCoords.Clear();
            for (var i = 0; i < Vector3i.Directions.Length; i++) {
                var chunkletCoord = Chunklet.ToChunkletPosition(blockPos + Vector3i.Directions[i]);
                if (_chunkletCoords.Contains(chunkletCoord))
                    continue;
                _chunkletCoords.Add(chunkletCoord);
                _map.GetChunkletData(chunkletCoord).SetLightDirty();
            }
        }
    }
}
