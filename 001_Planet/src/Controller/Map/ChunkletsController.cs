/*
 * Keeps the chunklets of every loaded chunk, MaxChunkletY vertical slices per chunk, and drives
 * their mesh building and rendering. CreateChunklets registers them and subscribes to their
 * events. Chunklets that turn dirty are added to a pending list. On each Update, one background
 * task scans that list and calls CheckChunkletToBuild on idle chunklets. Their ChunkletBuild event
 * then queues build tasks by priority. OnChunkletBuilt applies the finished mesh on the main
 * thread, gives it LOD materials and raises ChunkletBuiltFinished. A timer tick updates frustum
 * visibility. Access to the chunk map and to the pending list is guarded by locking each
 * collection itself. Initialize must run before any chunklet turns dirty, because it creates the
 * pending list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Planet.Enums;
using Planet.Enums.Thread;
using Planet.Enums.View;
using Planet.Model.Atlas;
using Planet.Model.Map;
using Planet.Model.Map.Block.Builder;
using Planet.Tools;
using Planet.Tools.Map;
using Planet.View.Map;
using Uniject;
using Uniject.Impl;
using UnityEngine;
using VectorExtensions = Planet.Tools.VectorExtensions;

namespace Planet.Controller.Map
{
    public class ChunkletsController : TestableComponent, IChunkletsController
    {
        public event Action<Vector3i> ChunkletBuiltFinished;
        public event Action<Vector3i, bool> ChunkletNearPlayerStateChanged;

        /// <summary>
        /// Gates both the per-tick visibility pass and the per-frame build scan; Destroy resets it
        /// to false.
        /// </summary>
        public bool IsAllInitialChunksBuilt { get; set; }

        private readonly IThreadController _threadController;
        private readonly IChunkletBuilder _chunkletBuilder;
        private readonly IMap _map;
        private readonly IMeshDataFactory _meshDataFactory;
        private readonly IAtlasResources _atlasResources;
        private readonly IChunkletFactory _chunkletFactory;
        private readonly IChunkletGameObjectFactory _chunkletGameObjectFactory;
        /// <summary>
        /// Maps each chunk to its chunklets, ordered by vertical index; it is also the lock object
        /// for every pass over chunks.
        /// </summary>
        private readonly Dictionary<IChunk, List<IChunklet>> _chunkletsList = new Dictionary<IChunk, List<IChunklet>>();
        /// <summary>
        /// Chunklets waiting to be checked for building; it is created in Initialize and locked on
        /// itself because it is touched from background tasks and the main thread.
        /// </summary>
        private List<IChunklet> _markToBuildChunkletList;
        /// <summary>
        /// True while a pending-list scan task is queued or running, so that only one scan exists
        /// at a time; the scan clears it when it ends, and Reset clears it too.
        /// </summary>
        private bool _checkChunkletToBuildStarted;
        /// <summary>
        /// Remembered so that chunklets built later also start with their renderer off.
        /// </summary>
        private bool _isChunkletInvisibleMode;
        /// <summary>
        /// Reference point for LOD distance, set by Initialize and by UpdateLOD.
        /// </summary>
        private Vector3i _playerChunkletPosition;

        public ChunkletsController([Specify(Path = "Map")] TestableGameObject obj,
            IChunkletFactory chunkletFactory,
            IChunkletGameObjectFactory chunkletGameObjectFactory,
            IThreadController threadController,
            IMap map,
            IChunkletBuilder chunkletBuilder,
            IMeshDataFactory meshDataFactory,
            IAtlasResources atlasResources,
            IUnityEventService eventService, ITimeController timeController) : base(obj)
        {
            _chunkletFactory = chunkletFactory;
            _chunkletGameObjectFactory = chunkletGameObjectFactory;
            _threadController = threadController;
            _map = map;
            _chunkletBuilder = chunkletBuilder;
            _meshDataFactory = meshDataFactory;
            _atlasResources = atlasResources;
            timeController.Tick += TimeControllerOnTick;
            eventService.Update += EventServiceOnUpdate;
        }

        public void Reset()
        {
            _checkChunkletToBuildStarted = false;
        }

        /// <summary>
        /// Skipped while a build scan is in flight as well as before the initial chunks exist;
        /// otherwise every chunklet's IsVisible is set from an AABB test against the main camera's
        /// frustum planes.
        /// </summary>
        private void TimeControllerOnTick()
        {
            if (!IsAllInitialChunksBuilt || _checkChunkletToBuildStarted || !Enabled)
            {
                return;
            }

            lock (_chunkletsList)
            {
                var camFrustum = GeometryUtility.CalculateFrustumPlanes(Camera.main);

                foreach (var chunklets in _chunkletsList.Values)
                {
                    for (var i = 0; i < chunklets.Count; i++)
                    {
                        chunklets[i].IsVisible = GeometryUtility.TestPlanesAABB(camFrustum, chunklets[i].Bounds);
                    }
                }
            }
        }

        /// <summary>
        /// Sizes buffers for a cube of side 2r+1 around the player; for example, loadRadius 2 gives
        /// diameter 5, a pending-list capacity of 125 and a game object factory resized to 5.
        /// </summary>
        public void Initialize(int loadRadius, Vector3i playerChunkletPosition)
        {
            var loadDiameter = loadRadius*2 + 1;
            _markToBuildChunkletList = new List<IChunklet>(loadDiameter*loadDiameter*loadDiameter);
            _chunkletGameObjectFactory.Resize(loadDiameter);
            _playerChunkletPosition = playerChunkletPosition;
        }

        /// <summary>
        /// The mesh data factory is sized to the square of the diameter (5 gives 25), while the
        /// game object factory gets the diameter itself.
        /// </summary>
        public void ResizeMap(uint loadDiameter)
        {
            _meshDataFactory.Resize(loadDiameter * loadDiameter);
            _chunkletGameObjectFactory.Resize((int)loadDiameter);
        }

        /// <summary>
        /// When enabled, chunks not rented by the current player are greyed and rented ones are
        /// restored; when disabled, every chunk is restored. Null or disposed chunks are skipped
        /// only in the enabled branch. The IsGrayscale flag set here stops UpdateLOD and
        /// OnChunkletBuilt from overwriting grey materials with LOD ones.
        /// </summary>
        public void HighlightPlayersRentedChunks(bool enable)
        {
            lock (_chunkletsList)
            {
                foreach (var chunkChunklets in _chunkletsList)
                {
                    var chunk = chunkChunklets.Key;
                    if (enable)
                    {
                        if (chunk == null || chunk.IsDisposed)
                        {
                            continue;
                        }

                        if (chunk.RentStatus != ChunkRentStatus.RentedByCurrentPlayer)
                        {
                            chunk.IsGrayscale = true;
                            SetChunkletsMaterials(chunkChunklets.Value,
                                _atlasResources.GetGrayscaledMaterialsByAtlasType);

                        }
                        else
                        {
                            SetOriginalChunkMaterial(chunkChunklets);
                        }
                    }
                    else
                    {
                        SetOriginalChunkMaterial(chunkChunklets);
                    }
                }
            }

        }

        /// <summary>
        /// Restores base materials with no LOD level, so distance-based materials come back only
        /// after the next UpdateLOD or rebuild.
        /// </summary>
        private void SetOriginalChunkMaterial(KeyValuePair<IChunk, List<IChunklet>> chunkChunklets)
        {
            var chunk = chunkChunklets.Key;
            chunk.IsGrayscale = false;
            SetChunkletsMaterials(chunkChunklets.Value,
                atlasType => _atlasResources.GetMaterialByAtlasType(atlasType));
        }

        /// <summary>
        /// AtlasTypes is a bit set over the low 8 bits; one material is fetched per set bit in
        /// ascending bit order. For example, a value of 5 (bits 0 and 2) yields two materials.
        /// Chunklets without a game object or with no atlas bits are left untouched.
        /// </summary>
        private void SetChunkletsMaterials(List<IChunklet> chunklets, Func<AtlasType, Material> getFunc)
        {
            for (var i = 0; i < chunklets.Count; i++)
            {
                var gameObject = chunklets[i].ChunkletGo;
                if (gameObject == null)
                {
                    continue;
                }
                var atlasTypes = gameObject.AtlasTypes;
                if (atlasTypes == AtlasType.None)
                {
                    continue;
                }

                var materials = new List<Material>();
                for (var k = 0; k < 8; k++)
                {
                    var atlasType = (AtlasType) (1 << k);
                    if ((atlasTypes & atlasType) == atlasType)
                    {
                        materials.Add(getFunc((AtlasType) (1 << k)));
                    }
                }

                chunklets[i].SetMaterials(materials.ToArray());
            }
        }

        /// <summary>
        /// Returns an array indexed by vertical slice, where chunklet cz sits at (chunk X, cz,
        /// chunk Z). Dictionary.Add throws if the chunk is already registered. If the chunk's entry
        /// disappears while the chunklets are being created, because OnDisposed removed it, the
        /// method returns null instead of a partial array.
        /// </summary>
        public IChunklet[] CreateChunklets(IChunk chunk)
        {
            var chunklets = new IChunklet[Planet.Model.Map.Map.MaxChunkletY];
            lock (_chunkletsList)
            {
                _chunkletsList.Add(chunk, new List<IChunklet>(Planet.Model.Map.Map.MaxChunkletY));
            }
            for (var cz = 0; cz < Planet.Model.Map.Map.MaxChunkletY; cz++)
            {
                var chunklet = _chunkletFactory.CreateChunklet(new Vector3i(chunk.Position.X, cz, chunk.Position.Z), chunk);
                // The lock is taken again for each chunklet rather than held around creation, so
                // the entry can be removed by OnDisposed in between; this is why TryGetValue is
                // checked each time.
                lock (_chunkletsList)
                {
                    List<IChunklet> list;
                    if (_chunkletsList.TryGetValue(chunk, out list))
                    {
                        list.Add(chunklet);
                    }
                    else
                    {

                        return null;
                    }
                }

                // Events are subscribed only after the chunklet is safely in the map, so a
                // returned null leaves no handler attached to later chunklets.
                chunklet.ChunkletBuild += OnBuildChunklet;
                chunklet.NearPlayerStateChanged += ChunkletOnNearPlayerStateChanged;
                chunklet.ChangeDirtyState += ChunkletOnChangeDirtyState;
                chunklets[cz] = chunklet;
            }
            chunk.Disposed += OnDisposed;
            return chunklets;
        }

        private void ChunkletOnNearPlayerStateChanged(Vector3i position, bool nearPlayer)
        {
            if (ChunkletNearPlayerStateChanged != null)
            {
                ChunkletNearPlayerStateChanged(position, nearPlayer);
            }
        }

        private void ChunkletOnChangeDirtyState(IChunklet chunklet)
        {
            lock (_markToBuildChunkletList)
            {
                _markToBuildChunkletList.Add(chunklet);
            }
        }

        /// <summary>
        /// Unhooks the chunk and drops its chunklets from the pending list. Locks are taken in the
        /// order chunk map then pending list, the same nesting used nowhere in reverse in this
        /// class.
        /// </summary>
        private void OnDisposed(IChunk chunk)
        {
            chunk.Disposed -= OnDisposed;
            lock (_chunkletsList)
            {
                if (!_chunkletsList.ContainsKey(chunk))
                {
                    return;
                }
                var chunklets = _chunkletsList[chunk];
                for (var i = 0; i < chunklets.Count; i++)
                {
                    chunklets[i].ChunkletBuild -= OnBuildChunklet;
                    chunklets[i].NearPlayerStateChanged -= ChunkletOnNearPlayerStateChanged;
                    lock (_markToBuildChunkletList)
                    {
                        _markToBuildChunkletList.Remove(chunklets[i]);
                    }
                }

                _chunkletsList.Remove(chunk);
            }
        }

        /// <summary>
        /// Runs the builder synchronously on the caller's thread, unlike the queued builds in
        /// OnBuildChunklet.
        /// </summary>
        public void BuildChunklet(IChunklet chunklet)
        {
            _chunkletBuilder.Build(chunklet, OnChunkletBuilt);
        }

        /// <summary>
        /// An exception from any chunklet's Dispose is logged, and the finally block still clears
        /// the map and flags and clears the queued BuildChunklet tasks. The pending list is
        /// null-checked because Initialize may never have run.
        /// </summary>
        public void Destroy()
        {
            lock (_chunkletsList)
            {
                try
                {
                    foreach (var vectorChunkPair in _chunkletsList)
                    {
                        for (int i = 0; i < vectorChunkPair.Value.Count; i++)
                        {
                            var chunklet = vectorChunkPair.Value[i];
                            chunklet.ChangeDirtyState -= ChunkletOnChangeDirtyState;
                            chunklet.Dispose();
                        }
                    }
                }
                catch (Exception e)
                {
                    SLogger.LogException(e);
                }
                finally
                {
                    _chunkletsList.Clear();
                    IsAllInitialChunksBuilt = false;
                    _checkChunkletToBuildStarted = false;
                    _threadController.Clear(TaskType.BuildChunklet);
                }
            }

            if (_markToBuildChunkletList != null)
            {
                lock (_markToBuildChunkletList)
                {
                    _markToBuildChunkletList.Clear();
                }
            }
        }

        /// <summary>
        /// Chooses the build variant and queue priority by dirty status: PriorityDirty goes to
        /// Highest, while Dirty and LightDirty go to Normal. Any other status queues nothing.
        /// </summary>
        private void OnBuildChunklet(DirtyStatus status, IChunklet chunklet)
        {
            switch (status)
            {
                case DirtyStatus.PriorityDirty:
                    _threadController.AddTask(() =>
                    {
                        _chunkletBuilder.Build(chunklet, OnChunkletBuilt, false, true);
                    }, Priority.Highest, TaskType.BuildChunklet);
                    break;
                case DirtyStatus.Dirty:
                    _threadController.AddTask(() =>
                    {
                        _chunkletBuilder.Build(chunklet, OnChunkletBuilt);
                    }, Priority.Normal, TaskType.BuildChunklet);
                    break;
                case DirtyStatus.LightDirty:
                    _threadController.AddTask(() =>
                    {
                        _chunkletBuilder.Build(chunklet, OnChunkletBuilt, true);
                    }, Priority.Normal, TaskType.BuildChunklet);
                    break;
            }
        }

        /// <summary>
        /// Runs its body on the main thread, and priority results are passed through as isPriority.
        /// IsBuilding is cleared before the null check, so even a failed build leaves the chunklet
        /// eligible for the next scan.
        /// </summary>
        private void OnChunkletBuilt(IMeshData meshData, IChunklet chunklet, bool isPriority = false)
        {
            _threadController.AddTaskToMainThread(() =>
            {
                lock (_markToBuildChunkletList)
                {
                    _markToBuildChunkletList.Remove(chunklet);
                }

                chunklet.IsBuilding = false;

                if (meshData == null)
                {
                    throw new ArgumentNullException("meshData");
                }

                // A chunklet that was disposed or left the player's range while building has its
                // mesh data disposed here, and no game object is created for it.
                if (chunklet.IsDisposed || !chunklet.NearPlayer)
                {
                    meshData.Dispose();
                    return;
                }

                // An existing game object is reused; a new one is requested only on the first
                // successful build.
                var chunkletGO = chunklet.ChunkletGo ?? _chunkletGameObjectFactory.CreateChunkletGameObject(chunklet);
                chunkletGO.SetMesh(meshData, chunklet);
                chunklet.SetChunkletGameObject(chunkletGO);
                var chunk = _map.GetChunk((Vector2i) chunklet.Position);
                // Grey chunks keep their grey materials; LOD materials are applied only to normal
                // chunks.
                if (!chunk.IsGrayscale)
                {
                    SetChunkletLOD(chunklet);
                }

                OnChunkletBuiltFinished(chunklet.Position);
                if (_isChunkletInvisibleMode)
                {
                    chunklet.ChunkletGo.EnableRenderer(false);
                }
            }, isPriority, TaskType.BuildChunklet);
        }

        private void OnChunkletBuiltFinished(Vector3i position)
        {
            if (ChunkletBuiltFinished != null)
            {
                ChunkletBuiltFinished(position);
            }
        }

        /// <summary>
        /// Sets the in-flight flag before queuing so that later frames skip until the task clears
        /// it. The task walks the pending list under its lock, removes disposed entries (stepping i
        /// back so that the next element is not skipped) and asks each idle chunklet to check
        /// whether it needs building.
        /// </summary>
        private void EventServiceOnUpdate()
        {
            if (!IsAllInitialChunksBuilt || _checkChunkletToBuildStarted || !Enabled)
            {
                return;
            }
            _checkChunkletToBuildStarted = true;
            
            _threadController.AddTask(() =>
            {
                lock (_markToBuildChunkletList)
                {
                    for (var i = 0; i < _markToBuildChunkletList.Count; i++)
                    {
                        if (_markToBuildChunkletList[i].IsDisposed)
                        {
                            _markToBuildChunkletList.RemoveAt(i);
                            i--;
                        }
                        else
                        if (!_markToBuildChunkletList[i].IsBuilding)
                        {
                            _markToBuildChunkletList[i].CheckChunkletToBuild();

                        }
                    }
                    _checkChunkletToBuildStarted = false;
                }
            });
        }

        /// <summary>
        /// ReferenceEquals skips chunklets that never got a game object.
        /// </summary>
        public void EnableChunkletsRenderer(bool enable)
        {
            _isChunkletInvisibleMode = !enable;
            lock (_chunkletsList)
            {
                foreach (var vectorListPair in _chunkletsList)
                {
                    for (int i = 0; i < vectorListPair.Value.Count; i++)
                    {
                        var chunklet = vectorListPair.Value[i];
                        if (ReferenceEquals(chunklet.ChunkletGo, null))
                        {
                            continue;
                        }
                        chunklet.ChunkletGo.EnableRenderer(enable);
                    }
                }
            }
        }

        /// <summary>
        /// Stores the new player position first, because SetChunkletLOD reads it, and then
        /// refreshes materials for all non-grey chunks.
        /// </summary>
        public void UpdateLOD(Vector3i playerChunkletPosition)
        {
            _playerChunkletPosition = playerChunkletPosition;
            lock (_chunkletsList)
            {
                foreach (var keyPair in _chunkletsList)
                {
                    if (keyPair.Key.IsGrayscale) continue;
                    foreach (IChunklet chunklet in keyPair.Value)
                    {
                        SetChunkletLOD(chunklet);
                    }
                }
            }
        }

        /// <summary>
        /// LOD is half the chunklet distance, truncated; for example, a squared distance of 25
        /// gives sqrt 5, then 2.5, then LOD 2, and a neighbouring chunklet at distance 1 gets LOD
        /// 0. Material selection per atlas bit matches SetChunkletsMaterials.
        /// </summary>
        private void SetChunkletLOD(IChunklet chunklet)
        {
            var lod = (int)(MathU.Sqrt(chunklet.Position.DistanceSquared(_playerChunkletPosition)) * 0.5f);
            var gameObject = chunklet.ChunkletGo;
            if (gameObject == null) return;
            var atlasTypes = gameObject.AtlasTypes;
            if (atlasTypes == AtlasType.None)
            {
                return;
            }

            var materials = new List<Material>();
            for (var k = 0; k < 8; k++)
            {
                var atlasType = (AtlasType) (1 << k);
                if ((atlasTypes & atlasType) == atlasType)
                {
                    materials.Add(_atlasResources.GetMaterialByAtlasType(atlasType, lod));
                }
            }
            chunklet.SetMaterials(materials.ToArray());
        }
    }
}
