/*
 * Animates the water and lava textures and plays fluid sounds near the player, both driven by the
 * time controller's Tick event once Enable has subscribed. UpdateSkin copies a 32x32 water tile
 * and a 32x32 lava tile out of the translucent atlas into standalone textures. The flat and
 * 45-degree atlases then share those textures, and each tick scrolls their material offsets by
 * DayTicks. Every tenth tick, random blocks around the player are sampled, and water or lava among
 * them with metadata 1 to 7 triggers a positioned sound.
 */
using Planet.Controller;
using Planet.Controller.Audio;
using Planet.Controller.Entity;
using Planet.Model.Atlas;
using Planet.Model.Map;
using Planet.Model.Map.Block.Material;
using Planet.Tools.Map;
using UnityEngine;
using Random = System.Random;

namespace Planet.Service.Map {
    public class FlowingService : IFlowingService {
        private const int BlocksCountToCheckGeneratingSound = 200;
        /// <summary>
        /// Half-width of the sampled cube: offsets run from -16 to +16 inclusive on each axis, so
        /// the cube is 33 blocks wide.
        /// </summary>
        private const int DistanceFromPlayerToCheckGeneratingSound = 16;

        private readonly IMap _map;
        private readonly IAtlasResources _atlasResources;
        private readonly IAudioController _audioController;
        private readonly IPlayerController _playerController;
        private readonly ITimeController _timeController;
        private readonly Random _rnd = new Random();

        public FlowingService(IAtlasResources atlasResources, IPlayerController playerController, IMap map, 
            ITimeController timeController, IAudioController audioController
        ) {
            _map = map;
            _atlasResources = atlasResources;
            _audioController = audioController;
            _playerController = playerController;
            _timeController = timeController;
        }

        public void UpdateSkin() {
            var transpAtlas = _atlasResources.TranslucentAtlas;

            var water = _atlasResources.GetBlockTextureRect("water");
            var lava = _atlasResources.GetBlockTextureRect("lava");

            var waterTexture = new Texture2D(32, 32, TextureFormat.ARGB32, false);
            var lavaTexture = new Texture2D(32, 32, TextureFormat.ARGB32, false);

            // GetPixels takes pixel coordinates, so the rect minimum is scaled by 512 before the
            // 32x32 tile is read; xMin 0.25, for example, gives pixel column 128.
            waterTexture.SetPixels(((Texture2D)transpAtlas.Material.mainTexture).GetPixels(
                (int) (water.xMin*512f), 
                (int) (water.yMin*512f), 32, 32));
            lavaTexture.SetPixels(((Texture2D)transpAtlas.Material.mainTexture).GetPixels(
                (int) (lava.xMin*512f), 
                (int) (lava.yMin*512f), 32, 32));
            waterTexture.filterMode = FilterMode.Point;
            lavaTexture.filterMode = FilterMode.Point;
            // Apply uploads the pixels set above; without it the new textures would not show the
            // copied tiles.
            waterTexture.Apply();
            lavaTexture.Apply();
            // Each pair of atlases shares one texture object and differs only by the offsets set
            // in AnimateTextures.
            _atlasResources.WaterAtlas.Texture = waterTexture;
            _atlasResources.Water45Atlas.Texture = waterTexture;
            _atlasResources.LavaAtlas.Texture = lavaTexture;
            _atlasResources.Lava45Atlas.Texture = lavaTexture;
        }

        /// <summary>
        /// Enable and Disable add and remove the same handler, so each extra Enable adds another
        /// subscription and calls should be paired.
        /// </summary>
        public void Disable() {
            _timeController.Tick -= TimeControllerOnTick;
        }

        public void Enable() {
            _timeController.Tick += TimeControllerOnTick;
        }

        private void AnimateTextures() {
            // Offsets grow linearly with DayTicks, so at DayTicks 40 the water has scrolled to x
            // 1.0. The 45-degree variant moves on both axes with opposite signs.
            _atlasResources.WaterAtlas.Material.mainTextureOffset = new Vector2(_timeController.DayTicks * 0.025f, 0);
            _atlasResources.Water45Atlas.Material.mainTextureOffset
                = new Vector2(_timeController.DayTicks * 0.0176f, _timeController.DayTicks * -0.0176f);

            // Lava offsets are refreshed only on every fourth tick, with half the water
            // coefficients.
            if (_timeController.Ticks % 4 != 0) {
                return;
            }

            _atlasResources.LavaAtlas.Material.mainTextureOffset = new Vector2(_timeController.DayTicks * 0.0125f, 0);
            _atlasResources.Lava45Atlas.Material.mainTextureOffset
                = new Vector2(_timeController.DayTicks * 0.0088f, _timeController.DayTicks * -0.0088f);
        }

        private void GenerateSounds() {
            for (var i = 0; i < BlocksCountToCheckGeneratingSound; i++) {
                var x = _playerController.Position3I.X + _rnd.Next(-DistanceFromPlayerToCheckGeneratingSound, DistanceFromPlayerToCheckGeneratingSound + 1);
                var y = _playerController.Position3I.Y + _rnd.Next(-DistanceFromPlayerToCheckGeneratingSound, DistanceFromPlayerToCheckGeneratingSound + 1);
                var z = _playerController.Position3I.Z + _rnd.Next(-DistanceFromPlayerToCheckGeneratingSound, DistanceFromPlayerToCheckGeneratingSound + 1);
                var pos = new Vector3i(x, y, z);
                var data = _map.GetBlockData(pos.X, pos.Y, pos.Z);
                var block = _map.GetBlock(data.Id);

                // Unknown ids, non-fluids, and fluids with metadata 0 or 8 and above are skipped.
                if (block == null || !data.IsFluid || data.Metadata == 0 || data.Metadata >= 8) {
                    continue;
                }

                // Materials are compared by reference, so only the shared Water and Lava instances
                // match.
                if (ReferenceEquals(block.Material, BlockMaterial.Water)) {
                    _audioController.PlayWaterFlow(pos);
                    continue;
                }

                if (ReferenceEquals(block.Material, BlockMaterial.Lava)) {
                    _audioController.PlayLavaFlow(pos);
                }
            }
        }

        private void TimeControllerOnTick() {
            AnimateTextures();
            // Texture animation runs every tick, while the 200-block sound sampling runs only when
            // Ticks is a multiple of 10.
            if (_timeController.Ticks % 10 != 0)
                return;
            GenerateSounds();
        }
    }
}
