/*
 * Draws the spawn zone outline on the map. UpdateAndShow reads the zone's center and size, in
 * chunk units, from the map and moves and scales four thin wall transforms and a particle plane,
 * but only when those values differ from the last call. It then switches each wall on or off by
 * testing the chunks on either side of it, and finishes by calling Show. IsEnabled gates Show and
 * Hide, and IsDisplayed records the visibility they last set.
 */
using Planet.Model.Map;
using Planet.Tools;
using Planet.Tools.Extensions;
using Planet.Tools.Map;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Game.SpawnZoneHighlighter
{
    public class SpawnZoneHighlighter : TestableComponent, ISpawnZoneHighlighter
    {
        [Specify("Left")]
        private Transform _left;
        [Specify("Right")]
        private Transform _right;
        [Specify("Forward")]
        private Transform _forward;
        [Specify("Back")]
        private Transform _back;
        [Specify("Particles")]
        private Transform _particles;

        /// <summary>
        /// Zone center and size from the previous UpdateAndShow, kept so the transform layout is
        /// rebuilt only when the map reports a different zone.
        /// </summary>
        private Vector2 _position;
        private Vector2i _scale;

        /// <summary>
        /// Independent of IsDisplayed: turning this off deactivates the object and makes Show and
        /// Hide no-ops until it is turned back on.
        /// </summary>
        private bool _isEnabled = true;

        public SpawnZoneHighlighter(
            [Resource("Prefabs/Map/SpawnZoneHighlighter", ScenePath = "")] TestableGameObject obj
            ) : base(obj)
        {
        }

        public bool IsDisplayed { get; private set; }

        public bool IsEnabled
        {
            get
            {
                return _isEnabled;
            }
            set
            {
                _isEnabled = value;
                // Turning it back on activates the object even if Hide was the last call, so
                // IsDisplayed can then read false while the object is active.
                Obj.SetActive(_isEnabled);
            }
        }

        /// <summary>
        ///     Drawing or update mini-boundaries.
        /// </summary>
        public void UpdateAndShow(IMap map)
        {
            var couple = map.GetSpawnZoneCenterAndSize();
            var position = couple.First;
            var scale = couple.Second;

            // With center (2, 3) and size (4, 2), the left wall sits at x = 0 * CHUNK_SIZE and the
            // right at x = 4 * CHUNK_SIZE, both at z = 3 * CHUNK_SIZE. The forward and back walls
            // sit at z = 4 and 2 chunk sizes.
            if (_position != position || _scale != scale)
            {
                SLogger.Log(
                    SLogger.LogComponents.Map,
                    "SpawnZoneHighlighter - ShowAt() position: " + position + "; scale: " + scale
                    );

                _position = position;
                _scale = scale;

                _particles.localPosition = new Vector3(
                    position.x * Chunk.CHUNK_SIZE, 1, position.y * Chunk.CHUNK_SIZE
                    );

                // Shifts each wall 0.05 units on all three axes. The left and back walls move
                // toward negative coordinates and the right and forward walls toward positive
                // ones.
                var cube = Vector3.one * 0.001f * 50; //Fix Z-fight-Issue

                _left.localPosition = new Vector3(
                    (position.x - scale.X / 2f) * Chunk.CHUNK_SIZE,
                    Chunk.CHUNK_SIZE * 5,
                    position.y * Chunk.CHUNK_SIZE) - cube;
                _right.localPosition = new Vector3(
                    (position.x + scale.X / 2f) * Chunk.CHUNK_SIZE,
                    Chunk.CHUNK_SIZE * 5,
                    position.y * Chunk.CHUNK_SIZE) + cube;
                _forward.localPosition = new Vector3(
                    position.x * Chunk.CHUNK_SIZE,
                    Chunk.CHUNK_SIZE * 5,
                    (position.y + scale.Z / 2f) * Chunk.CHUNK_SIZE) + cube;
                _back.localPosition = new Vector3(
                    position.x * Chunk.CHUNK_SIZE,
                    Chunk.CHUNK_SIZE * 5,
                    (position.y - scale.Z / 2f) * Chunk.CHUNK_SIZE) - cube;

                // Walls are 0.001 units thick and 40 tall and span the zone side in world units.
                // The particle plane is scaled in chunk counts, with zone Z on its local y.
                _particles.localScale = new Vector3(scale.X, scale.Z, 1);
                _left.localScale = new Vector3(0.001f, 40f, scale.Z * Chunk.CHUNK_SIZE);
                _right.localScale = new Vector3(0.001f, 40f, scale.Z * Chunk.CHUNK_SIZE);
                _forward.localScale = new Vector3(scale.X * Chunk.CHUNK_SIZE, 40f, 0.001f);
                _back.localScale = new Vector3(scale.X * Chunk.CHUNK_SIZE, 40f, 0.001f);
            }

            // A wall is shown only where the chunk one unit outside it is loaded, is not a stub
            // and is not a spawn chunk, while the chunk one unit inside is a spawn chunk. These
            // checks run on every call, even when the layout is unchanged, so wall visibility
            // follows newly loaded chunks.
            var first = map.GetChunk(Chunk.ToChunkPosition(Vector3i.Unity2MapPosition(_left.localPosition + Vector3.left)));
            var sec = map.GetChunk(Chunk.ToChunkPosition(Vector3i.Unity2MapPosition(_left.localPosition + Vector3.right)));
            _left.gameObject.SetActive(
                !first.IsStub && !first.IsSpawnChunk && sec.IsSpawnChunk
                );
            first = map.GetChunk(Chunk.ToChunkPosition(Vector3i.Unity2MapPosition(_right.localPosition + Vector3.right)));
            sec = map.GetChunk(Chunk.ToChunkPosition(Vector3i.Unity2MapPosition(_right.localPosition + Vector3.left)));
            _right.gameObject.SetActive(
                !first.IsStub && !first.IsSpawnChunk && sec.IsSpawnChunk
                );
            first = map.GetChunk(Chunk.ToChunkPosition(Vector3i.Unity2MapPosition(_forward.localPosition + Vector3.forward)));
            sec = map.GetChunk(Chunk.ToChunkPosition(Vector3i.Unity2MapPosition(_forward.localPosition + Vector3.back)));
            _forward.gameObject.SetActive(
                !first.IsStub && !first.IsSpawnChunk && sec.IsSpawnChunk
                );
            first = map.GetChunk(Chunk.ToChunkPosition(Vector3i.Unity2MapPosition(_back.localPosition + Vector3.back)));
            sec = map.GetChunk(Chunk.ToChunkPosition(Vector3i.Unity2MapPosition(_back.localPosition + Vector3.forward)));
            _back.gameObject.SetActive(
                !first.IsStub && !first.IsSpawnChunk && sec.IsSpawnChunk
                );

            // Runs through Show, so a disabled highlighter is laid out but stays hidden.
            Show();
        }

        /// <summary>
        ///     Showing mini-boundaries.
        /// </summary>
        public void Show()
        {
            // When disabled, nothing changes, including IsDisplayed.
            if (!IsEnabled)
            {
                return;
            }

            IsDisplayed = true;
            Obj.SetActive(IsDisplayed);
        }

        /// <summary>
        ///     Hiding mini-boundaries.
        /// </summary>
        public void Hide()
        {
            if (!IsEnabled)
            {
                return;
            }

            IsDisplayed = false;
            Obj.SetActive(IsDisplayed);
        }

        public void Destroy()
        {
            Obj.Destroy();
        }
    }
}
