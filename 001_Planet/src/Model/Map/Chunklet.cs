using System;
using Planet.Enums;
using Planet.Tools.Map;
using Planet.View.Map;
using UnityEngine;

namespace Planet.Model.Map
{
    /// <summary>
    /// A 16-block cube of a chunk, meshed on its own. Its position is in chunklet units: the X and Z
    /// of its chunk and its layer Y. A change marks it dirty; the chunklets controller then asks it
    /// through <see cref="CheckChunkletToBuild"/> and builds it when it is near the player.
    /// </summary>
    public class Chunklet : IChunklet
    {
        public const int SIZE = 16;

        public const int BLOCKS_COUNT = SIZE * SIZE * SIZE;

        private readonly object _dirtyLock = new object();
        private bool _nearPlayer;

        public Chunklet(Vector3i position)
        {
            Position = position;
            Vector3 min = new Vector3(position.X * SIZE, position.Y * SIZE, position.Z * SIZE);
            Bounds = new Bounds(min + Vector3.one * (SIZE / 2f), Vector3.one * SIZE);
        }

        public Chunklet(Vector3i position, IChunk chunk) : this(position)
        {
            Chunk = chunk;
        }

        public event Action<Vector3i, bool> NearPlayerStateChanged;

        public event Action<IChunklet> ChangeDirtyState;

        public event Action<DirtyStatus, IChunklet> ChunkletBuild;

        /// <summary>
        /// The chunk this chunklet is a layer of; null for the stub.
        /// </summary>
        public IChunk Chunk { get; private set; }

        public IChunkletGameObject ChunkletGo { get; private set; }

        public DirtyStatus Dirty { get; private set; }

        public int EmptyBlocksCount { get; set; }

        public bool HasBlockOnHeightMap { get; set; }

        public bool IsBuilding { get; set; }

        public bool IsDisposed { get; private set; }

        public bool IsEmpty
        {
            get { return EmptyBlocksCount >= BLOCKS_COUNT; }
        }

        public bool IsMeshEmpty
        {
            get { return ChunkletGo == null || ChunkletGo.IsEmpty; }
        }

        public virtual bool IsSolid
        {
            get { return SolidBlocksCount >= BLOCKS_COUNT; }
        }

        public virtual bool IsStub
        {
            get { return false; }
        }

        public bool NearPlayer
        {
            get { return _nearPlayer; }
            set
            {
                if (_nearPlayer == value)
                {
                    return;
                }

                _nearPlayer = value;
                if (NearPlayerStateChanged != null)
                {
                    NearPlayerStateChanged(Position, value);
                }
            }
        }

        public Vector3i Position { get; private set; }

        public int SolidBlocksCount { get; set; }

        public bool IsVisible { get; set; }

        public Bounds Bounds { get; private set; }

        /// <summary>
        /// The chunklet that holds a world block position.
        /// </summary>
        public static Vector3i ToChunkletPosition(Vector3i worldPosition)
        {
            return new Vector3i(worldPosition.X >> 4, worldPosition.Y >> 4, worldPosition.Z >> 4);
        }

        /// <summary>
        /// The chunklet that holds the world block at x, y, z.
        /// </summary>
        public static Vector3i ToChunkletPosition(int x, int y, int z)
        {
            return new Vector3i(x >> 4, y >> 4, z >> 4);
        }

        public void CheckChunkletToBuild()
        {
            DirtyStatus status;
            lock (_dirtyLock)
            {
                if (IsDisposed || IsStub || IsBuilding || Dirty == DirtyStatus.None || !NearPlayer)
                {
                    return;
                }

                status = Dirty;
                Dirty = DirtyStatus.None;
                IsBuilding = true;
            }

            if (ChunkletBuild != null)
            {
                ChunkletBuild(status, this);
            }
            else
            {
                IsBuilding = false;
            }
        }

        public void Disable()
        {
            if (ChunkletGo != null)
            {
                ChunkletGo.Disable();
            }
        }

        public void Enable()
        {
            if (ChunkletGo != null)
            {
                ChunkletGo.EnableRenderer(true);
            }
        }

        public void Hide()
        {
            if (ChunkletGo != null)
            {
                ChunkletGo.EnableRenderer(false);
            }
        }

        public void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            IsDisposed = true;
            if (ChunkletGo != null)
            {
                // The game object goes back to its pool.
                ChunkletGo.Destroy();
                ChunkletGo = null;
            }
        }

        public void SetChunkletGameObject(IChunkletGameObject chunkletGameObject)
        {
            ChunkletGo = chunkletGameObject;
        }

        public void SetDirty()
        {
            SetDirtyStatus(DirtyStatus.Dirty);
        }

        public void SetLightDirty()
        {
            SetDirtyStatus(DirtyStatus.LightDirty);
        }

        public void SetPriorityDirty()
        {
            SetDirtyStatus(DirtyStatus.PriorityDirty);
        }

        public void SetMaterials(Material[] materials)
        {
            if (ChunkletGo != null)
            {
                ChunkletGo.SetMaterials(materials);
            }
        }

        public override string ToString()
        {
            return "Chunklet" + Position;
        }

        /// <summary>
        /// A stronger mark wins: priority over a full rebuild, a full rebuild over a light pass.
        /// The controller hears of every mark so it can queue the chunklet.
        /// </summary>
        private void SetDirtyStatus(DirtyStatus status)
        {
            if (IsStub || IsDisposed)
            {
                return;
            }

            lock (_dirtyLock)
            {
                if (Rank(status) <= Rank(Dirty))
                {
                    return;
                }

                Dirty = status;
            }

            if (ChangeDirtyState != null)
            {
                ChangeDirtyState(this);
            }
        }

        private static int Rank(DirtyStatus status)
        {
            switch (status)
            {
                case DirtyStatus.PriorityDirty:
                    return 3;
                case DirtyStatus.Dirty:
                    return 2;
                case DirtyStatus.LightDirty:
                    return 1;
                default:
                    return 0;
            }
        }
    }
}
