/*
 * Keeps a square window of map chunks around the player loaded, built and highlighted as the
 * player moves, joins, teleports or reconnects. Initialize creates placeholder chunks and
 * subscribes them to the server. The content provider's ChunkSet event is routed first to an
 * initial handler that drives the progress bar. Once every pending chunk has arrived, that routing
 * switches to a steady-state handler that rebuilds chunklets around each arriving chunk. Every
 * tick, player movement can trigger Rebuild, which disposes chunks that fell out of range,
 * unsubscribes them and requests new ones ring by ring from the map centre. Rent highlighting, the
 * auto-hide timer and the spawn-zone highlighter all follow from these same chunk updates.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using Planet.Model.Map;
using Planet.Tools;
using Planet.Service.Network;
using Planet.Tools.Map;
using Planet.Service.ChunkContent;
using Planet.Enums.View;
using Planet.Model;
using Planet.Controller.Entity;
using Uniject.Interface;
using Planet.Enums;
using Planet.Enums.Thread;
using protocol;
using Planet.View.Game.SpawnZoneHighlighter;

namespace Planet.Controller.Map
{
    public sealed class MapController : IMapController, IReleasable
    {
        private readonly IChunkContentProvider _chunkContentProvider;
        private readonly IChunkletsController _chunkletsController;
        private readonly IMap _map;
        private readonly IThreadController _threadController;
        private readonly ITimeController _timeController;
        private int _currentProgressBarValue;
        /// <summary>
        /// Number of subscribed chunks whose content has not arrived yet. SubscribeChunks raises it
        /// and both ChunkSet handlers lower it; reaching zero ends the initial load or refreshes
        /// the spawn-zone highlighter.
        /// </summary>
        private int _pendingChunksCount;
        /// <summary>
        /// True while rented-chunk highlighting is on. Chunks that arrive while it is set, and that
        /// the player does not rent, are marked grayscale.
        /// </summary>
        private bool _isGrayscaleChunks;
        /// <summary>
        /// Player block position seen at the last handled tick. Ticks compare against it to detect
        /// chunk and chunklet changes, and SubscribeChunk resets it so a teleport is not treated as
        /// movement.
        /// </summary>
        private Vector3i _lastTransform;
        /// <summary>
        /// Squared chunk distance from the map centre beyond which a tick calls Rebuild. It is set
        /// from the load distance by UpdateChunkRequestTriggerSizeSqr.
        /// </summary>
        private int _chunkRequestTriggerSizeSqr;
        private int _loadDistance;
        private int _lookDistance;
        /// <summary>
        /// Side of the loaded square squared. It is used as the subscription limit and as the
        /// progress-bar denominator.
        /// </summary>
        private int _maxChunkCount;
        private IPlayerController _playerController;
        /// <summary>
        /// Set at the end of Initialize and cleared by Destroy. Queued build and rebuild tasks
        /// check it so they stop once the player has left the map.
        /// </summary>
        private bool _playerMapJoined;
        private readonly IProcessActionService _processActionService;
        /// <summary>
        /// Set only while SubscribeChunk runs, so Rebuild tasks that run in that window return
        /// without resizing or subscribing.
        /// </summary>
        private bool _skipSubscribes;
        private List<Vector2i> _lastSubscribingChunks = new List<Vector2i>();
        private List<Vector2i> _lastUnsubscribingChunks = new List<Vector2i>();
        /// <summary>
        /// Running count of chunks believed subscribed on the server. Creations raise it,
        /// unsubscriptions lower it, and RequestChunks compares it with _maxChunkCount.
        /// SyncChunkPositions can overwrite it with a recomputed value.
        /// </summary>
        private short _subscribedChunksCount;
        /// <summary>
        /// Teleport target chunk still awaiting content. When it arrives, FirstChunkLoaded is
        /// raised and this is cleared.
        /// </summary>
        private Vector2i? _teleportChunkWaiting;
        /// <summary>
        /// Set when highlighting turns on. CheckWhetherNearbyChunksAreMine uses it to tell that the
        /// player has just stepped off an own chunk.
        /// </summary>
        private bool _isPlayerNearbyRentedChunks;
        private bool _rentedChunksInLookRadius;
        /// <summary>
        /// One-shot timer that hides the rented-chunk highlight a while after the player leaves
        /// their own chunk.
        /// </summary>
        private readonly Timer _autohideRentedChunksTimer = new Timer();
        /// <summary>
        /// While set, only calls made with manualMode true can change the highlight, and the
        /// auto-hide timer leaves it alone.
        /// </summary>
        private bool _highlightRentedChunksManualMode;

        /// <summary>
        /// Raised with the teleport or initial-load state once the awaited chunks are present.
        /// </summary>
        public event Action<TeleportChunkLoadState> AllRequestedChunksLoaded;
        
        public event Action<Vector3i> ChunkletBuiltFinished;

        
        public event Action<Vector3i, bool> ChunkletNearPlayerStateChanged;

        public event Action<Vector2i> DisposedChunk;

        public event Action InitialBuildChunksCompleted;

        /// <summary>
        /// Raised on the main thread when RequestChunks finds more subscriptions than the window
        /// can hold.
        /// </summary>
        public event Action MaxChunksCountExceeded;

        /// <summary>
        /// Carries an increment, not an absolute value. The initial load adds up to 95 and
        /// InitialBuildChunklets adds the last five.
        /// </summary>
        public event Action<int> ProgressBarValueChanged;

        public event Action<bool> RentedChunksInLookRadiusChanged;

        public event Action<bool> HighlightPlayerRentedChunksChanged;

        public event Action<Planet.Model.Map.IChunk> UpdatedChunkMetadata;

        private readonly ISpawnZoneHighlighter _spawnZoneHighlighter;

        /// <summary>
        /// Takes all collaborators and hooks chunklet events and the per-tick update.
        /// Content-provider events are only hooked later, in Initialize.
        /// </summary>
        public MapController(IProcessActionService processActionService,
        ITimeController timeController,
        IMap map,
        IThreadController threadController,
        IChunkletsController chunkletsController,
        IChunkContentProvider chunkContentProvider,
        ISpawnZoneHighlighter spawnZoneHighlighter)
        {
            _map = map;
            _threadController = threadController;
            _chunkletsController = chunkletsController;
            _processActionService = processActionService;
            _timeController = timeController;
            _chunkContentProvider = chunkContentProvider;
            _spawnZoneHighlighter = spawnZoneHighlighter;


        
            _chunkletsController.ChunkletBuiltFinished += ChunkletsControllerOnChunkletBuiltFinished;
            _chunkletsController.ChunkletNearPlayerStateChanged += ChunkletsControllerOnChunkletNearPlayerStateChanged;
            _timeController.Tick += TimeControllerOnTick;

            // AutoReset false makes each Start fire Elapsed a single time.
            _autohideRentedChunksTimer.AutoReset = false;
            _autohideRentedChunksTimer.Elapsed += AutohideRentedChunksTimerOnElapsed;
        }

        /// <summary>
        /// Square of chunk positions within _loadDistance of the player's current chunk. It is
        /// evaluated afresh on each read.
        /// </summary>
        private Bounds2i LoadBounds => new Bounds2i(_playerController.ChunkPosition, _loadDistance);

        /// <summary>
        /// Maps the load distance to the rebuild trigger. With a load distance of 4 the value is 1,
        /// so a straight step of one chunk from the centre (squared distance 1) does not rebuild,
        /// but a diagonal step (squared distance 2) does. Distances 2 and any value outside 3 to 6
        /// give 0, so any move off the centre chunk rebuilds.
        /// </summary>
        private void UpdateChunkRequestTriggerSizeSqr()
        {
            switch (_loadDistance)
            {
                case 2:
                    _chunkRequestTriggerSizeSqr = 0;
                    break;
                case 3:
                case 4:
                    _chunkRequestTriggerSizeSqr = 1;
                    break;
                case 5:
                case 6:
                    _chunkRequestTriggerSizeSqr = 4;
                    break;
                default:
                    _chunkRequestTriggerSizeSqr = 0;
                    break;
            }
        }

        /// <summary>
        /// Auto-hide delay in seconds. A value of int.MaxValue keeps the timer from ever starting.
        /// </summary>
        public int TimeAutoHideMyChunks { get; set; }

        public bool EnableAutoHighlightMyChunks { get; set; }

        /// <summary>
        /// Turns rented-chunk highlighting on or off. Manual mode is kept only for a manual enable.
        /// While it is held, automatic calls return at once. The state flags and the event change
        /// only when the requested state differs from the current one, and any real change also
        /// stops the auto-hide timer.
        /// </summary>
        public void HighlightPlayersRentedChunks(bool enable, bool manualMode = false)
        {
            // Если мы уже в ручном режиме то не обрабатываем изменения автоматическим тригером
            if (_highlightRentedChunksManualMode && !manualMode) return;

            _highlightRentedChunksManualMode = manualMode && enable;

            if (_isGrayscaleChunks == enable)
                return;

            // The event is raised before _isGrayscaleChunks is updated, so handlers that read
            // state through this controller still see the old value.
            OnHighlightPlayerRentedChunksChanged(enable);
            _isGrayscaleChunks = enable;
            _isPlayerNearbyRentedChunks = enable;
            _chunkletsController.HighlightPlayersRentedChunks(enable);
            AutohideRentedChunksTimerStop();
        }

        // когда чанклеты вновь созддаются, выделение погашается, восстанавливаем его
        public void RehighlightPlayersRentedChunks()
        {
            if (_isGrayscaleChunks == false) return;
            // Reapplies the highlight to the current chunklets. It is a no-op when highlighting is
            // off.
            _chunkletsController.HighlightPlayersRentedChunks(true);
        }

        /// <summary>
        /// System.Timers raises Elapsed off the main thread, so the switch-off is queued to the
        /// main thread rather than run here.
        /// </summary>
        private void AutohideRentedChunksTimerOnElapsed(object sender, ElapsedEventArgs e)
        {
            // Если мы в ручном режиме то по таймеру гасимчи не выключаем
            if (this._highlightRentedChunksManualMode) return;
            _threadController.AddTaskToMainThread(
                () =>
                    {
                        HighlightPlayersRentedChunks(false);
                    },
                    false,
                    TaskType.Default);
        }

        /// <summary>
        /// Does not restart a running timer, so repeated calls while the player stays next to an
        /// own chunk keep the original deadline. Example: a setting of 5 gives an interval of 5000
        /// ms.
        /// </summary>
        private void AutohideRentedChunksTimerStart()
        {
            if (_autohideRentedChunksTimer.Enabled || TimeAutoHideMyChunks == int.MaxValue)
                return;
            _autohideRentedChunksTimer.Interval = TimeAutoHideMyChunks * 1000;
            _autohideRentedChunksTimer.Start();
        }

        private void AutohideRentedChunksTimerStop()
        {
            _autohideRentedChunksTimer.Stop();
        }

        /// <summary>
        /// Skips the map scan when nobody listens, and stays silent while any chunk in the map is
        /// still not ready.
        /// </summary>
        public void CheckWhetherAllRequestedChunksLoaded()
        {
            if (AllRequestedChunksLoaded == null)
                return;

            var loadState = IsAllChunksLoaded();
            if (loadState != TeleportChunkLoadState.NotAllChunksLoaded)
                AllRequestedChunksLoaded(loadState);
        }

        public bool IsAllChunksBuilt()
        {
            return _chunkletsController.IsAllInitialChunksBuilt;
        }

        /// <summary>
        /// Called when the player changes chunk. Standing on an own chunk turns highlighting on. If
        /// the player has just left one, the highlight stays while any neighbouring chunk is still
        /// the player's own, and then only until the timer expires. With no own chunk adjacent, the
        /// highlight goes off, or in manual mode only the nearby flag is cleared. Otherwise the
        /// whole load square is searched.
        /// </summary>
        public void CheckWhetherNearbyChunksAreMine()
        {
            var playerChunk = _playerController.ChunkPosition;
            var chunk = _map.GetChunk(playerChunk);

            // The player's own chunk is assumed present, since RentStatus is read without a null
            // check.
            if (chunk.RentStatus == ChunkRentStatus.RentedByCurrentPlayer)
            {
                // Stops any pending auto-hide so returning to an own chunk keeps the highlight on.
                AutohideRentedChunksTimerStop();
                if (EnableAutoHighlightMyChunks)
                    HighlightPlayersRentedChunks(true);
                RentedChunksInLookRadius = true;
            }
            else if (_isPlayerNearbyRentedChunks)
            {
                for (var i = 0; i < Vector2i.AllDirections.Length; i++)
                {
                    chunk = _map.GetChunk(playerChunk + Vector2i.AllDirections[i]);
                    if (chunk != null
                        && chunk.IsDisposed == false
                        && chunk.RentStatus == ChunkRentStatus.RentedByCurrentPlayer)
                    {
                        AutohideRentedChunksTimerStart();
                        return;
                    }
                }
                if (_highlightRentedChunksManualMode) _isPlayerNearbyRentedChunks = false;
                else HighlightPlayersRentedChunks(false);
            }
            else
            {
                CheckWhetherRentedChunksIntoLookRadius();
            }
        }

        /// <summary>
        /// Does not check if player near rented chunk now!
        /// </summary>
        public void CheckWhetherRentedChunksIntoLookRadius()
        {
            for (int x = -_loadDistance; x <= _loadDistance; x++)
            {
                for (int z = -_loadDistance; z <= _loadDistance; z++)
                {
                    var checkChunkPos = _playerController.ChunkPosition + new Vector2i(x, z);
                    var chunk = _map.GetChunk(checkChunkPos);
                    if (chunk != null && chunk.IsDisposed == false && chunk.RentStatus == ChunkRentStatus.RentedByCurrentPlayer)
                    {
                        RentedChunksInLookRadius = true;
                        return;
                    }
                }
            }
            // Если нет поблизости своих рентованых погасим хай ручной или автомат не важно
            _highlightRentedChunksManualMode = false;
            HighlightPlayersRentedChunks(false);

            RentedChunksInLookRadius = false;
        }

        /// <summary>
        /// Acts only in the middle of an initial load, with nothing pending and the initial build
        /// not finished. It re-routes ChunkSet back to the initial handler and expects the whole
        /// map again, so every chunk must arrive once more before building resumes.
        /// </summary>
        public void ProcessConnectionLost()
        {
            if (_pendingChunksCount != 0 || _chunkletsController.IsAllInitialChunksBuilt)
                return;

            _chunkContentProvider.ChunkSet += ChunkProviderOnInitialChunkSet;
            _chunkContentProvider.ChunkSet -= ContentProviderOnChunkSet;
            _pendingChunksCount = _map.Size;
        }

        public void SetSpawnZoneHighlightingEnabled(bool enabled)
        {
            _spawnZoneHighlighter.IsEnabled = enabled;
        }

        /// <summary>
        /// Raises the change event before storing, and only on a real change.
        /// </summary>
        public bool RentedChunksInLookRadius
        {
            get { return _rentedChunksInLookRadius; }
            set
            {
                if (_rentedChunksInLookRadius == value)
                    return;
                OnRentedChunksInLookRadiusChanged(value);
                _rentedChunksInLookRadius = value;
            }
        }

        /// <summary>
        /// Enables the chunklets of one chunk that lie inside the look bounds and marks them near
        /// the player. With buildSync they are flagged as building and built immediately; otherwise
        /// they are only given priority for a later rebuild. Stub and disposed chunks are skipped.
        /// </summary>
        private void BuildChunk(Vector2i chunkPos, Bounds3i lookBounds, bool buildSync = true)
        {
            var chunk = _map.GetChunk(chunkPos);

            if (chunk.IsStub || chunk.IsDisposed)
                return;

            for (var y = 0; y < Planet.Model.Map.Map.MaxChunkletY; y++)
            {
                var chunklet = chunk.Chunklets[y];

                if (!lookBounds.Contains(chunklet.Position))
                    continue;
                chunklet.Enable();
                chunklet.NearPlayer = true;
                if (buildSync)
                {
                    chunklet.IsBuilding = true;
                    _chunkletsController.BuildChunklet(chunklet);
                }
                else chunklet.SetPriorityDirty();
            }
        }

        /// <summary>
        /// Chunklets inside the look bounds, or those the code flags with HasBlockOnHeightMap, are
        /// kept near the player and marked for rebuild if the map considers them visible. All
        /// others are disabled on the main thread.
        /// </summary>
        private void BuildChunklet(IChunklet chunklet, Bounds3i lookBounds)
        {
            if (lookBounds.Contains(chunklet.Position) || chunklet.HasBlockOnHeightMap)
            {
                chunklet.NearPlayer = true;
                if (_map.IsVisibleChunklet(chunklet))
                    chunklet.SetDirty();
            }
            else
            {
                _threadController.AddTaskToMainThread(() =>
                    {
                        chunklet.NearPlayer = false;
                        chunklet.Disable();
                    },
                        false,
                        TaskType.Default);
            }
        }

        /// <summary>
        /// Visits the player's chunklet level first and then works outward one level up and one
        /// level down at a time. For example, with eight levels and the player at level 2, maxY is
        /// max(5, 2) = 5 and the order is 2, 3, 1, 4, 0, 5, 6, 7. Levels past either end are
        /// skipped.
        /// </summary>
        private void BuildChunklets(IChunk chunk, Bounds3i lookBounds)
        {
            // Computed before the null check because it depends only on the player's position.
            var myChunkletY = Chunklet.ToChunkletPosition(_playerController.Position3I).Y;
            if (chunk.Chunklets == null)
                return;
            BuildChunklet(chunk.Chunklets[myChunkletY], lookBounds);
            var maxY = MathU.Max(Planet.Model.Map.Map.MaxChunkletY - myChunkletY - 1, myChunkletY);
            for (int i = 1; i <= maxY; i++)
            {
                if (myChunkletY + i < Planet.Model.Map.Map.MaxChunkletY)
                    BuildChunklet(chunk.Chunklets[myChunkletY + i], lookBounds);
                if (myChunkletY - i >= 0)
                    BuildChunklet(chunk.Chunklets[myChunkletY - i], lookBounds);
            }
        }

        /// <summary>
        /// Looks at the four chunks in Vector2i.Directions around the position. Any non-stub
        /// neighbour that is not ready yields NotSurrounded at once. Otherwise the result depends
        /// on whether at least one neighbour is a stub. The centre chunk itself is not inspected.
        /// </summary>
        private CheckChunksAroundResult Check4ChunksAround(Vector2i checkCoords)
        {
            bool hasStubs = false;
            for (var i = 0; i < Vector2i.Directions.Length; i++)
            {
                var coord = checkCoords + Vector2i.Directions[i];
                var chunk = _map.GetChunk(coord);
                if (!chunk.IsStub)
                {
                    if (!chunk.IsReady)
                        return CheckChunksAroundResult.NotSurrounded;
                }
                else
                {
                    hasStubs = true;
                }
            }
            return hasStubs ? CheckChunksAroundResult.SurroundedWithStubs : CheckChunksAroundResult.Surrounded;
        }

        private void ChunkletsControllerOnChunkletBuiltFinished(Vector3i position)
        {
            if (ChunkletBuiltFinished != null)
                ChunkletBuiltFinished(position);
        }

        private void ChunkletsControllerOnChunkletNearPlayerStateChanged(Vector3i position, bool nearPlayer)
        {
            if (ChunkletNearPlayerStateChanged != null)
                ChunkletNearPlayerStateChanged(position, nearPlayer);
        }

        /// <summary>
        /// Queues one dispose task per chunklet and then one for the chunk. Each task rechecks the
        /// chunk's state when it runs, because the chunk can be disposed or replaced before the
        /// queue reaches it. The chunk's own task is queued last and raises DisposedChunk after
        /// disposing.
        /// </summary>
        private void DisposeChunk(IChunk chunk)
        {
            if (chunk.IsDisposed || chunk.IsStub)
                return;
            for (int index = 0; index < chunk.Chunklets.Length; index++)
            {
                // Copies the loop index so each queued closure disposes its own chunklet and not
                // the final value of index.
                var index1 = index;
                _threadController.AddTaskToMainThread(() =>
                    {
                        if (chunk.IsDisposed || chunk.IsStub)
                            return;
                        chunk.Chunklets[index1].Dispose();
                    },
                        false,
                        TaskType.Dispose);
            }
            _threadController.AddTaskToMainThread(() =>
                {
                    if (chunk.IsDisposed || chunk.IsStub)
                        return;
                    chunk.Dispose();
                    OnDisposedChunk(chunk.Position);
                },
                    false,
                    TaskType.Dispose);
        }

        /// <summary>
        /// Collects the chunk at pos and its four non-stub neighbours whose chunklets exist. Each
        /// is sorted into First when fully surrounded by ready chunks or Second when it borders
        /// stubs; NotSurrounded chunks are left out. A new chunk's arrival can complete its
        /// neighbours' surroundings, which is why the neighbours are rechecked too.
        /// </summary>
        private Couple<List<IChunk>, List<IChunk>> GetNeighborChunks(Vector2i pos)
        {
            var neighborChunks = new Couple<List<IChunk>, List<IChunk>>(new List<IChunk>(), new List<IChunk>());

            switch (Check4ChunksAround(pos))
            {
                case CheckChunksAroundResult.Surrounded:
                    neighborChunks.First.Add(_map.GetChunk(pos));
                    break;
                case CheckChunksAroundResult.SurroundedWithStubs:
                    neighborChunks.Second.Add(_map.GetChunk(pos));
                    break;
            }

            for (var i = 0; i < Vector2i.Directions.Length; i++)
            {
                var coord = pos + Vector2i.Directions[i];
                var chunk = _map.GetChunk(coord);

                if (chunk.IsStub || chunk.Chunklets == null)
                    continue;

                switch (Check4ChunksAround(coord))
                {
                    case CheckChunksAroundResult.Surrounded:
                        neighborChunks.First.Add(chunk);
                        break;
                    case CheckChunksAroundResult.SurroundedWithStubs:
                        neighborChunks.Second.Add(chunk);
                        break;
                }
            }
            return neighborChunks;
        }

        /// <summary>
        /// Checks every position between MinChunk and MaxChunk and reports AllChunkLoaded only if
        /// none is still not ready. It never returns FirstChunkLoaded.
        /// </summary>
        public TeleportChunkLoadState IsAllChunksLoaded()
        {
            for (var x = _map.MinChunk.X; x <= _map.MaxChunk.X; x++)
                for (var z = _map.MinChunk.Z; z <= _map.MaxChunk.Z; z++)
                {
                    var chunk = _map.GetChunk(new Vector2i(x, z));
                    if (!chunk.IsReady)
                        return TeleportChunkLoadState.NotAllChunksLoaded;
                }
            return TeleportChunkLoadState.AllChunkLoaded;
        }

        /// <summary>
        /// True only when the player moved into another chunklet. Moves inside one chunklet are
        /// ignored, and the cheap block-position comparison runs first.
        /// </summary>
        private bool IsPlayerTransformChanged(Vector3i previousPlayerPosition3I)
        {
            return previousPlayerPosition3I != _playerController.Position3I
                    && Chunklet.ToChunkletPosition(previousPlayerPosition3I) != Chunklet.ToChunkletPosition(_playerController.Position3I);
        }

        private void OnAllRequestedChunksLoaded(TeleportChunkLoadState teleportChunkLoadState)
        {
            var handler = AllRequestedChunksLoaded;
            if (handler != null)
                handler(teleportChunkLoadState);
        }

        /// <summary>
        /// Steady-state ChunkSet handler used after the initial load. It stores the chunk and
        /// reports teleport progress. It then rebuilds the chunk and its neighbours around the
        /// player's chunklet level: chunks bordering stubs get every level re-evaluated, while
        /// fully surrounded chunks send their non-empty meshes straight to rebuild.
        /// </summary>
        private void ContentProviderOnChunkSet(IChunk chunk)
        {
            SetChunk(chunk);
            OnUpdatedChunkMetadata(chunk);

            // A pending teleport target takes precedence: its arrival raises FirstChunkLoaded
            // instead of the full-map check.
            if (_teleportChunkWaiting.HasValue && chunk.Position.Equals(_teleportChunkWaiting.Value))
            {
                OnAllRequestedChunksLoaded(TeleportChunkLoadState.FirstChunkLoaded);
                _teleportChunkWaiting = null;
            }
            else CheckWhetherAllRequestedChunksLoaded();

            // Despite its name this is the player's chunklet position, the centre of the look
            // bounds.
            var centerChunkPos = Chunklet.ToChunkletPosition(_playerController.Position3I);
            var lookBounds = new Bounds3i(centerChunkPos, _lookDistance);

            var neighborChunks = GetNeighborChunks(chunk.Position);
            var myChunkletY = Chunklet.ToChunkletPosition(_playerController.Position3I).Y;

            for (int i = 0; i < neighborChunks.Second.Count; i++)
                BuildChunklets(neighborChunks.Second[i], lookBounds);

            var maxY = MathU.Max(Planet.Model.Map.Map.MaxChunkletY - myChunkletY - 1, myChunkletY);
            for (int i = 0; i < neighborChunks.First.Count; i++)
            {
                var neighborChunk = neighborChunks.First[i];

                BuildChunklet(neighborChunk.Chunklets[myChunkletY], lookBounds);
                for (int k = 1; k <= maxY; k++)
                {
                    if (myChunkletY + k < Planet.Model.Map.Map.MaxChunkletY)
                        CheckForChunkletBuild(neighborChunk.Chunklets[myChunkletY + k], lookBounds);
                    if (myChunkletY - k >= 0)
                        CheckForChunkletBuild(neighborChunk.Chunklets[myChunkletY - k], lookBounds);
                }
            }

            // Keeps the grayscale look consistent for chunks that arrive while rented highlighting
            // is on.
            if (_isGrayscaleChunks && chunk.RentStatus != ChunkRentStatus.RentedByCurrentPlayer)
                chunk.IsGrayscale = true;

            // The spawn-zone highlighter is refreshed only when the last outstanding chunk of a
            // batch arrives, not on each chunk.
            _pendingChunksCount--;
            if (_pendingChunksCount == 0)
                UpdateSpawnZoneHighlighter();
            else
                SLogger.Log(SLogger.LogComponents.Map, "_pendingChunksCount: " + _pendingChunksCount);
        }

        /// <summary>
        /// Chunklets with an empty mesh go through the look-bounds test, which may disable them.
        /// Those with a mesh are simply marked for rebuild.
        /// </summary>
        private void CheckForChunkletBuild(IChunklet chunklet, Bounds3i lookBounds)
        {
            if (chunklet.IsMeshEmpty)
                BuildChunklet(chunklet, lookBounds);
            else chunklet.SetDirty();
        }

        private void OnDisposedChunk(Vector2i chunkPosition)
        {
            var handler = DisposedChunk;
            if (handler != null)
                handler(chunkPosition);
        }

        private void OnInitialBuildChunksCompleted()
        {
            var handler = InitialBuildChunksCompleted;
            if (handler != null)
                handler();
        }

        /// <summary>
        /// Initial-load ChunkSet handler. Each arrival advances the progress bar, and the final one
        /// switches to the steady-state handler and starts the initial chunklet build.
        /// </summary>
        private void ChunkProviderOnInitialChunkSet(IChunk chunk)
        {
            _pendingChunksCount--;
            SetChunk(chunk);
            OnUpdatedChunkMetadata(chunk);

            _threadController.AddTaskToMainThread(() =>
                {
                    // Scales the loaded fraction to 95. For example, with 49 chunks and 24 still
                    // pending, ceil(25 * 100 / 49) = 52, and 95 * 52 / 100 = 49 in integer maths.
                    // Only the difference from the last shown value is raised.
                    var progressBarCount = MathU.CeilToInt((_maxChunkCount - _pendingChunksCount) * 100f / _maxChunkCount);
                    var progressBarCountFinal = (95 * progressBarCount) / 100;

                    if (progressBarCountFinal != _currentProgressBarValue)
                    {
                        OnProgressBarValueChanged(progressBarCountFinal - _currentProgressBarValue);
                        _currentProgressBarValue = progressBarCountFinal;
                    }
                },
                    false,
                    TaskType.Default);

            SLogger.Log(SLogger.LogComponents.Network, "Initial set chunk: " + chunk.Position + " count leaves: " + _pendingChunksCount);

            if (_pendingChunksCount != 0)
                return;

            // The handler swap happens only after every pending chunk has arrived, so later chunks
            // go through the steady-state building path.
            _chunkContentProvider.ChunkSet -= ChunkProviderOnInitialChunkSet;
            _chunkContentProvider.ChunkSet += ContentProviderOnChunkSet;
            InitialBuildChunklets();

            // Runs on the main thread after the build tasks queued by InitialBuildChunklets, and
            // decides the initial rent highlight from the player's own chunk.
            _threadController.AddTaskToMainThread(() =>
                {
                    chunk = _map.GetChunk(_playerController.ChunkPosition);
                    CheckWhetherRentedChunksIntoLookRadius();
                    if (chunk.RentStatus == ChunkRentStatus.RentedByCurrentPlayer
                        && EnableAutoHighlightMyChunks)
                        HighlightPlayersRentedChunks(true);
                },
                    false,
                    TaskType.Default);

            UpdateSpawnZoneHighlighter();
        }

        private void OnProgressBarValueChanged(int diff)
        {
            if (ProgressBarValueChanged != null)
                ProgressBarValueChanged(diff);
        }

        private void OnRentedChunksInLookRadiusChanged(bool existRented)
        {
            var handler = RentedChunksInLookRadiusChanged;
            if (handler != null)
                handler(existRented);
        }

        /// <summary>
        /// Copies spawn, rent and renter fields from the server event onto the live chunk and
        /// announces the change. Disposed chunks are ignored.
        /// </summary>
        private void ChunkMetadataContentProviderOnChunkMetadataUpdated(Vector2i chunkPos, pChunkDataEvent chunkData)
        {
            var chunk = _map.GetChunk(chunkPos);
            if (chunk.IsDisposed) return;
            chunk.IsSpawnChunk = chunkData.is_spawn;
            chunk.IsRentable = chunkData.is_rentable;
            chunk.RenterId = chunkData.renter_id;
            chunk.RentLeftTime = chunkData.rent_time_left;
            OnUpdatedChunkMetadata(chunk);
        }

        /// <summary>
        /// Walks square rings outward from the map centre up to _lookDistance. Each ring k adds 8k
        /// positions, two per side for each of the 2k values of i, so ring 1 gives 8 and a distance
        /// of 3 gives 1 + 8 + 16 + 24 = 49 = 7 * 7. Positions that need loading are sorted so those
        /// nearest the player's facing come first, then subscribed in one request.
        /// </summary>
        private void RequestChunks(bool allChunks = false)
        {
            var centerX = (_map.MinChunk.X + _map.MaxChunk.X) / 2;
            var centerZ = (_map.MinChunk.Z + _map.MaxChunk.Z) / 2;
            var loadChunks = new List<Vector2i>();

            var chunkPos = new Vector2i(centerX, centerZ);

            if (PrepareChunkForLoading(allChunks, chunkPos))
                loadChunks.Add(chunkPos);

            // Ring k uses i from -k to k - 1 on each of the four sides, so the corners are visited
            // exactly once.
            for (int k = 1; k <= _lookDistance; k++)
            {
                for (int i = -k; i < k; i++)
                {
                    chunkPos = new Vector2i(centerX - k, centerZ + i);
                    if (PrepareChunkForLoading(allChunks, chunkPos))
                        loadChunks.Add(chunkPos);

                    chunkPos = new Vector2i(centerX + k, centerZ - i);
                    if (PrepareChunkForLoading(allChunks, chunkPos))
                        loadChunks.Add(chunkPos);

                    chunkPos = new Vector2i(centerX - i, centerZ - k);
                    if (PrepareChunkForLoading(allChunks, chunkPos))
                        loadChunks.Add(chunkPos);

                    chunkPos = new Vector2i(centerX + i, centerZ + k);
                    if (PrepareChunkForLoading(allChunks, chunkPos))
                        loadChunks.Add(chunkPos);
                }

                // Checked after each ring. Exceeding the limit logs the pending list, dumps the
                // map state and reports the problem on the main thread, then returns without
                // subscribing anything.
                if (_subscribedChunksCount > _maxChunkCount)
                {
                    var reason = string.Format("max chunks count exceeded: {0} > {1}", _subscribedChunksCount, _maxChunkCount);
                    SLogger.LogError(reason);
                    SLogger.LogError("Chunks bounds: " + _map.Chunks);
                    var sb = string.Empty;
                    for (int index = 0; index < loadChunks.Count; index++)
                    {
                        sb += loadChunks[index] + ",";
                    }
                    SLogger.LogError("Subscribe chunks list: " + sb.Remove(sb.Length - 1));
                    DumpMapStateToReport();
                    _threadController.AddTaskToMainThread(() =>
                    {
                        ProblemReportSender.SendReportAProblem(reason);
                        OnMaxChunksCountExceeded();

                    }, false, TaskType.Critical);
                    return;
                }
            }

            // With nothing new to request, the completion check still runs so listeners waiting on
            // a teleport or rebuild are told when everything is ready.
            if (loadChunks.Count == 0)
            {
                CheckWhetherAllRequestedChunksLoaded();
                return;
            }
            
            var playerLookDirection = new Vector2(_playerController.BodyDirection.x, _playerController.BodyDirection.z);
            // Orders by the angle between each chunk's offset from the player's chunk and the
            // player's horizontal body direction, so the chunks in front are requested first.
            var resultChunks = loadChunks.OrderBy(chunk => MathU.Abs(Vector2.Angle((Vector2)(chunk - _playerController.ChunkPosition), playerLookDirection)));
            SubscribeChunks(resultChunks.ToList());
        }

        /// <summary>
        /// Returns whether the position should be requested. Positions outside the grid are
        /// refused. A missing chunk gets a placeholder and is counted as subscribed. An existing
        /// chunk is re-requested only when allChunks is set. Any accepted chunk is marked not ready
        /// until its content arrives.
        /// </summary>
        private bool PrepareChunkForLoading(bool allChunks, Vector2i position)
        {
            if (!_map.Chunks.IsCorrectIndex(position.X, position.Z))
                return false;

            var chunk = _map.Chunks.Get(position);

            if (chunk == null)
            {
                chunk = _chunkContentProvider.Create(position);
                _map.SetChunk(chunk);
                _subscribedChunksCount++;
            }
            else if (!allChunks)
                return false;

            chunk.IsReady = false;
            return true;
        }

        /// <summary>
        /// Adds the batch to the pending count even when it is empty, and keeps the list for
        /// DumpMapStateToReport.
        /// </summary>
        private void SubscribeChunks(List<Vector2i> loadChunks)
        {
            _pendingChunksCount += loadChunks.Count;
            if (loadChunks.Count > 0)
                _processActionService.SubscribeChunksAction(loadChunks);
            _lastSubscribingChunks = loadChunks;
        }

        private void OnMaxChunksCountExceeded()
        {
            if (MaxChunksCountExceeded != null)
                MaxChunksCountExceeded();
        }

        /// <summary>
        /// Queued on the main thread so it runs in order with the other main-thread tasks rather
        /// than in the middle of a build.
        /// </summary>
        public void Reset()
        {
            _threadController.AddTask(() =>
            {
                _chunkletsController.IsAllInitialChunksBuilt = false;
                _subscribedChunksCount = 0;
            }, Priority.MainThread, TaskType.Critical);
        }

        /// <summary>
        /// Disposes every chunk position the map reports as old for the new bounds, then resizes
        /// the map. The returned positions are the ones the caller must unsubscribe.
        /// </summary>
        private List<Vector2i> Resize(Bounds2i loadBounds)
        {
            var oldChunks = _map.GetOldChunks(loadBounds.Min, loadBounds.Max);
            for (var i = 0; i < oldChunks.Count; i++)
            {
                var chunk = _map.GetChunk(oldChunks[i]);
                DisposeChunk(chunk);
            }
            _map.Resize(loadBounds);
            UpdateSpawnZoneHighlighter();
            return oldChunks;
        }

        private void SetChunk(IChunk chunk)
        {
            var oldChunk = _map.Chunks.Get(chunk.Position);
            // A ready chunk already at this position is disposed before being replaced. A chunk
            // that is not ready yet is just overwritten, and the same chunk given new content
            // keeps its chunklets, marked to be rebuilt.
            if (oldChunk != null && oldChunk != chunk && oldChunk.IsReady)
                DisposeChunk(oldChunk);

            _map.SetChunk(chunk);
            chunk.IsReady = true;
        }

        private void UpdateSpawnZoneHighlighter()
        {
            if (!_spawnZoneHighlighter.IsEnabled)
                return;

            if (_map.HasSpawnChunks)
            {
                SLogger.Log(SLogger.LogComponents.Map, "MapController - UpdateSpawnZoneHighlighter()");
                _threadController.AddTaskToMainThread(()=>{ _spawnZoneHighlighter.UpdateAndShow(_map); }, false, TaskType.Default);
            }
            else if (_spawnZoneHighlighter.IsDisplayed)
            {
                _threadController.AddTaskToMainThread(()=>{ _spawnZoneHighlighter.Hide(); }, false, TaskType.Default);
            }
        }

        /// <summary>
        /// The count is narrowed to short, matching the type of _subscribedChunksCount.
        /// </summary>
        private void UnsubscribeOldChunks(List<Vector2i> oldChunks)
        {
            _subscribedChunksCount -= (short)oldChunks.Count;
            if (oldChunks.Count > 0)
                _processActionService.UnsubscribeChunksAction(oldChunks);
            _lastUnsubscribingChunks = oldChunks;
        }

        /// <summary>
        /// Per-tick update that does nothing unless the player is enabled and has crossed into
        /// another chunklet. Moving far enough from the map centre, or respawning, queues a
        /// Rebuild. Changing chunk rechecks rent highlighting. Changing vertical level re-evaluates
        /// every loaded chunk's chunklets against the new look bounds. LOD is always updated before
        /// the position is stored.
        /// </summary>
        private void TimeControllerOnTick()
        {
            if (_playerController == null || !_playerController.Enabled || !IsPlayerTransformChanged(_lastTransform))
                return;
            var playerPos3I = _playerController.Position3I;
            var playerChunkletPos = Chunklet.ToChunkletPosition(_playerController.Position3I);

            // The map centre is the midpoint of its bounds. Example: bounds from (10, 10) to (16,
            // 16) give centre (13, 13), and a player in chunk (14, 14) is at squared distance 2.
            var centerIndex = (_map.MinChunk + _map.MaxChunk) / 2;
            var sqrMagnitude = (centerIndex - _playerController.ChunkPosition).SqrMagnitude;
            if (sqrMagnitude > _chunkRequestTriggerSizeSqr || _playerController.Respawning)
                Rebuild();

            if (Chunk.ToChunkPosition(_lastTransform) != _playerController.ChunkPosition)
                CheckWhetherNearbyChunksAreMine();

            // Only a change in the Y level needs the full chunklet sweep, because horizontal
            // movement within range is handled by chunk loading.
            if ((Chunklet.ToChunkletPosition(_lastTransform) - playerChunkletPos).Y != 0)
            {
                var lookBounds = new Bounds3i(playerChunkletPos, _lookDistance);

                for (var x = _map.MinChunk.X; x <= _map.MaxChunk.X; x++)
                {
                    for (var z = _map.MinChunk.Z; z <= _map.MaxChunk.Z; z++)
                    {
                        var chunk = _map.GetChunk(new Vector2i(x, z));

                        if (chunk.IsStub || chunk.IsDisposed)
                            continue;

                        BuildChunklets(chunk, lookBounds);
                    }
                }
            }
            _chunkletsController.UpdateLOD(playerChunkletPos);
            _lastTransform = playerPos3I;
        }

        private void OnHighlightPlayerRentedChunksChanged(bool highlighted)
        {
            var handler = HighlightPlayerRentedChunksChanged;
            if (handler != null)
                handler(highlighted);
        }

        private void OnUpdatedChunkMetadata(IChunk chunk)
        {
            var handler = UpdatedChunkMetadata;
            if (handler != null)
                handler(chunk);
        }

        /// <summary>
        /// Unhooks the content provider, destroys the chunklets and queues disposal of every chunk
        /// in the grid. The finally block resets counters, marks the player as having left and
        /// drops queued chunklet builds even when a step above throws.
        /// </summary>
        public void Destroy()
        {
            try
            {
                _chunkContentProvider.ChunkSet -= ContentProviderOnChunkSet;
                _chunkContentProvider.ChunkSet -= ChunkProviderOnInitialChunkSet;
                _chunkContentProvider.ChunkMetadataUpdated -= ChunkMetadataContentProviderOnChunkMetadataUpdated;
                _chunkletsController.Destroy();
                // Without a chunk grid there is nothing to dispose, but the finally block still
                // runs.
                if (_map.Chunks == null) return;
                for (var x = 0; x < _map.Chunks.GridArray.GetLength(0); x++)
                {
                    for (var z = 0; z < _map.Chunks.GridArray.GetLength(1); z++)
                    {
                        var chunk = _map.Chunks.GridArray[x, z];
                        if (chunk != null) DisposeChunk(chunk);
                    }
                }
            }
            catch (Exception e)
            {
                SLogger.LogException(e);
            }
            finally
            {
                Reset();
                _playerMapJoined = false;
                _threadController.Clear(TaskType.BuildChunklet);
            }
        }

        /// <summary>
        /// The spawn-zone highlighter is shown only when rendering is enabled and the map has spawn
        /// chunks, and hidden in every other case.
        /// </summary>
        public void EnableChunkletsRenderer(bool enable)
        {
                _chunkletsController.EnableChunkletsRenderer(enable);
                if (enable && _map.HasSpawnChunks)
                {
                    _spawnZoneHighlighter.Show();
                }
                else
                {
                    _spawnZoneHighlighter.Hide();
                }
        }

        /// <summary>
        /// Builds the initial chunklets in rings around the player's chunk. The build is queued as
        /// main-thread tasks split into five groups, each followed by a progress step of 1. The bar
        /// already stands at 95 before the groups, so it ends at 100. A final task marks the
        /// initial build complete and raises InitialBuildChunksCompleted.
        /// </summary>
        public void InitialBuildChunklets()
        {
            if (_playerMapJoined == false) //Player can leave map while building chunklets
                return;

            _chunkletsController.Reset();

            _threadController.AddTaskToMainThread(() =>
            {
                if (_currentProgressBarValue != 95)
                {
                    OnProgressBarValueChanged(95 - _currentProgressBarValue);//For user to see 100% after met loading
                    _currentProgressBarValue = 95;
                    
                }
            }, false, TaskType.Default);

            _threadController.AddTaskToMainThread(() =>
                {
                    OnAllRequestedChunksLoaded(TeleportChunkLoadState.AllChunkLoaded);

                    var centerChunkPos = Chunklet.ToChunkletPosition(_playerController.Position3I);
                    var centerPosition = Chunk.ToChunkPosition(_playerController.Position3I);
                    var lookBounds = new Bounds3i(centerChunkPos, _lookDistance);
                    var k = _loadDistance;
                    // Same ring order as RequestChunks but centred on the player's chunk, so the
                    // nearest chunks are built first. A load distance of 2 gives 1 + 8 + 16 = 25
                    // positions.
                    var chunksPosList = new List<Vector2i> {centerPosition};

                    for (int rv = 1; rv <= k; rv++)
                    {
                        for (int i = -rv; i < rv; i++)
                        {
                            chunksPosList.Add(centerPosition + new Vector2i(-rv, i));
                            chunksPosList.Add(centerPosition + new Vector2i(rv, -i));
                            chunksPosList.Add(centerPosition + new Vector2i(-i, -rv));
                            chunksPosList.Add(centerPosition + new Vector2i(i, rv));
                        }
                    }

                    float chunkSplitCount = 5f;
                    // Group size as a fraction. With 25 positions it is 5.0, so group boundaries
                    // fall at 0, 5, 10, 15 and 20. The first progress step is queued before any
                    // build.
                    var chunkListSize = (chunksPosList.Count/chunkSplitCount)/1f;
                    var indexChunksPosList = 0;

                    for (int indexPart = 0; indexPart < chunkSplitCount; indexPart++)
                    {
                        var firstIndexValue = MathU.Min((int) (chunkListSize*indexPart), chunksPosList.Count);
                        for (; indexChunksPosList < firstIndexValue; indexChunksPosList++)
                        {
                            var chunksPosListIndex1 = indexChunksPosList;
                            _threadController.AddTask(() => BuildChunk(chunksPosList[chunksPosListIndex1], lookBounds),
                                Priority.MainThread, TaskType.Default);
                        }
                        _threadController.AddTask(() =>
                        {
                            OnProgressBarValueChanged(1);
                        }, Priority.MainThread, TaskType.Default);
                    }

                    // Positions after the last group boundary, 20 to 24 in the 25-position
                    // example, are queued without a following progress step.
                    for (int i = indexChunksPosList; i < chunksPosList.Count; i++)
                    {
                        var index = i;
                        _threadController.AddTask(() => BuildChunk(chunksPosList[index], lookBounds),
                            Priority.MainThread, TaskType.Default);
                    }

                    // Rechecks that the player is still on the map, since it can be left while
                    // these queued tasks are pending.
                    _threadController.AddTask(() =>
                    {
                        if (_playerMapJoined == false) //Player can leave map while building chunklets
                            return;
                        for (int i = indexChunksPosList; i < chunksPosList.Count; i++)
                        {
                            BuildChunk(chunksPosList[i], lookBounds);
                        }
                        _chunkletsController.IsAllInitialChunksBuilt = true;
                        OnInitialBuildChunksCompleted();
                        _chunkletsController.IsAllInitialChunksBuilt = true;
                    }, Priority.MainThread, TaskType.Default);

                },
                false, TaskType.Default);
        }

        public void SetPlayerController(IPlayerController playerController)
        {
            _playerController = playerController;
        }

        /// <summary>
        /// Requires SetPlayerController and SetLookRadius first, because it reads the player
        /// position and _loadDistance. It sizes the map to the square around the server-given
        /// chunk, fills every position with a placeholder and routes ChunkSet to the initial
        /// handler. It then either reconciles with the server's chunk list or subscribes the whole
        /// square.
        /// </summary>
        public void Initialize(pMapPosition playerPosition, int maxLookRadius, List<pChunkPosition> pChunkPositions = null)
        {
            _lastTransform = _playerController.Position3I;
            _chunkContentProvider.PreCalculate();
            _currentProgressBarValue = 0;

            var centerIndex = (Vector2i)playerPosition.chunk_position;
            var loadChunks = new List<Vector2i>();

            for (var x = -_loadDistance; x <= _loadDistance; x++)
            {
                for (var z = -_loadDistance; z <= _loadDistance; z++)
                {
                    var position = centerIndex + new Vector2i(x, z);
                    if (!loadChunks.Contains(position))
                        loadChunks.Add(position);
                }
            }

            // Map bounds are the same square as loadChunks. For example, a centre (5, 5) with
            // distance 2 spans (3, 3) to (7, 7).
            _map.Init(centerIndex + new Vector2i(-_loadDistance, -_loadDistance), centerIndex + new Vector2i(_loadDistance, _loadDistance), maxLookRadius);

            var centerChunkPiecePos = Chunklet.ToChunkletPosition(_playerController.Position3I);

            _chunkletsController.Initialize(_loadDistance, centerChunkPiecePos);

            for (var i = 0; i < loadChunks.Count; i++)
                _map.SetChunk(_chunkContentProvider.Create(loadChunks[i]));

            // Every placeholder counts as subscribed from the start.
            _subscribedChunksCount = (short)loadChunks.Count;

            // Handlers are attached before any subscription is sent, so no ChunkSet can be missed.
            _chunkContentProvider.ChunkSet += ChunkProviderOnInitialChunkSet;
            _chunkContentProvider.ChunkMetadataUpdated += ChunkMetadataContentProviderOnChunkMetadataUpdated;

            _processActionService.SetGameState(GameState.OnMap);
            if (pChunkPositions != null)
                SyncChunkPositions(pChunkPositions, true);
            else
                SubscribeChunks(loadChunks);

            // Set last, after the subscription or sync has been issued.
            _playerMapJoined = true;
        }
        
        /// <summary>
        /// Applies the look radius before asking the server to join, so the map and chunklet sizes
        /// are in place before Initialize runs.
        /// </summary>
        public void JoinMap(int chunkletLookRadius, Vector2i? position, bool restoreLastPosition = true)
        {
            SetLookRadius(chunkletLookRadius);
            if (!position.HasValue)
                _processActionService.JoinMapAction(restoreLastPosition);
            else
                _processActionService.JoinMapAction(position.Value);
        }
        
        #region Leave Map

        /// <summary>
        /// Sends request to the server to leave the map.
        /// </summary>
        public void LeaveMap(bool force = false)
        {
            if (!_playerMapJoined)
                return;

            if (force)
                _processActionService.ForceLeaveMapAction();
            else
                _processActionService.LeaveMapAction();
        }
        #endregion

        /// <summary>
        /// Same as <see cref="SubscribeChunk"/> but checks the position of region with its size = loadDistance instead of single chunk.
        /// </summary>
        public void Rebuild()
        {
            var loadBounds = LoadBounds;
            _threadController.AddTask(() =>
            {
                if (!_playerMapJoined || _skipSubscribes)
                    return;
                var oldChunks = Resize(loadBounds);
                UnsubscribeOldChunks(oldChunks);
                RequestChunks();
            }, Priority.Normal, TaskType.RebuildMap);
        }

        /// <summary>
        /// Clears each chunklet's building flag and passes it back through the look-bounds test, so
        /// every chunklet of every live chunk is re-evaluated for the player's current position.
        /// </summary>
        public void RebuildChunklets()
        {
            var centerChunkPiecePos = Chunklet.ToChunkletPosition(_playerController.Position3I);
            var lookBounds = new Bounds3i(centerChunkPiecePos, _lookDistance);

            for (var x = _map.MinChunk.X; x <= _map.MaxChunk.X; x++)
            {
                for (var z = _map.MinChunk.Z; z <= _map.MaxChunk.Z; z++)
                {
                    var chunk = _map.GetChunk(new Vector2i(x, z));

                    if (chunk.IsStub || chunk.IsDisposed)
                        continue;

                    for (int i = 0; i < chunk.Chunklets.Length; i++)
                    {
                        chunk.Chunklets[i].IsBuilding = false;
                        BuildChunklet(chunk.Chunklets[i], lookBounds);
                    }
                }
            }
        }

        /// <summary>
        /// Marks the lighting of every chunklet in every live chunk for recalculation.
        /// </summary>
        public void RebuildMapLight()
        {
            for (var x = _map.MinChunk.X; x <= _map.MaxChunk.X; x++)
            {
                for (var z = _map.MinChunk.Z; z <= _map.MaxChunk.Z; z++)
                {
                    var chunk = _map.GetChunk(new Vector2i(x, z));

                    if (chunk.IsStub || chunk.IsDisposed)
                        continue;

                    for (int i = 0; i < Planet.Model.Map.Map.MaxChunkletY; i++)
                    {
                        var chunklet = chunk.Chunklets[i];
                        chunklet.SetLightDirty();
                    }
                }
            }
        }

        /// <summary>
        /// Logs the last unsubscribe and subscribe batches and the chunk bounds, for problem
        /// reports.
        /// </summary>
        public void DumpMapStateToReport() 
        {
            var chunks = new string[_lastUnsubscribingChunks.Count];
            for (int i = 0; i < _lastUnsubscribingChunks.Count; i++)
                chunks[i] = _lastUnsubscribingChunks[i].ToString();

            SLogger.LogError(SLogger.LogComponents.Map, "Last unsubscribing chunks list: " + String.Join(",", chunks));

            chunks = new string[_lastSubscribingChunks.Count];
            for (int i = 0; i < _lastSubscribingChunks.Count; i++) 
                chunks[i] = _lastSubscribingChunks[i].ToString();
            
            SLogger.LogError(SLogger.LogComponents.Map, "Last subscribing chunks list: " + String.Join(",", chunks));
            SLogger.LogError(SLogger.LogComponents.Map, "LoadBounds: " + _map.Chunks);
        }

        #region IReleasable

        /// <summary>
        /// Detaches only the handlers hooked in the constructor; the content-provider handlers are
        /// removed in Destroy.
        /// </summary>
        public IList<IReleasable> Release()
        {
            _chunkletsController.ChunkletBuiltFinished -= ChunkletsControllerOnChunkletBuiltFinished;
            _chunkletsController.ChunkletNearPlayerStateChanged -= ChunkletsControllerOnChunkletNearPlayerStateChanged;
            _timeController.Tick -= TimeControllerOnTick;

            // The game's chunk content provider goes with it.
            return new List<IReleasable> { _chunkContentProvider };
        }
        #endregion

        /// <summary>
        /// One value sets both the look and load distances. For example, a radius of 3 gives a side
        /// of 7 and a limit of 49 chunks, and both the provider and the chunklet controller are
        /// resized to side 7.
        /// </summary>
        public void SetLookRadius(int chunkletLookRadius)
        {
            _lookDistance = _loadDistance = chunkletLookRadius;
            var fieldOfViewRayssCount = (_loadDistance * 2) + 1;
            _maxChunkCount = fieldOfViewRayssCount * fieldOfViewRayssCount;
            _chunkContentProvider.ResizeMap(
                (uint)fieldOfViewRayssCount);
            _chunkletsController.ResizeMap((uint)fieldOfViewRayssCount);

            UpdateChunkRequestTriggerSizeSqr();
        }

        /// <summary>
        /// Subscribes requested chunk.
        /// Usually called when mapController presented position is too far from new player position to load chunks one-by-one.
        /// </summary>
        public void SubscribeChunk(Vector2i chunkPosition, Action delayedSubscription)
        {
            if (!_playerMapJoined)
                return;

            _skipSubscribes = true;

            var oldChunks = Resize(LoadBounds);

            _threadController.Clear(TaskType.BuildChunklet);
            UnsubscribeOldChunks(oldChunks);
            delayedSubscription();

            if (_map.IsChunkPresent(chunkPosition))
                OnAllRequestedChunksLoaded(TeleportChunkLoadState.FirstChunkLoaded);
            else
            {
                _map.SetChunk(_chunkContentProvider.Create(chunkPosition));
                // ContentProviderOnChunkSet raises FirstChunkLoaded and clears this when the chunk
                // arrives.
                _teleportChunkWaiting = chunkPosition;
                _subscribedChunksCount++;
                var loadChunks = new List<Vector2i> {chunkPosition};
                SubscribeChunks(loadChunks);
            }
           
            _lastTransform = _playerController.Position3I;
            _skipSubscribes = false;
        }

        /// <summary>
        /// Requests the remaining chunks of the window in a queued task and turns on the highlight
        /// at once if the player landed on an own chunk.
        /// </summary>
        public void SubscribeChunksAfterTeleport()
        {
            _threadController.AddTask(() => RequestChunks(), Priority.Normal, TaskType.Default);
            
            var myChunk = _map.GetChunk(_playerController.ChunkPosition);
            if (myChunk != null
                && myChunk.RentStatus == ChunkRentStatus.RentedByCurrentPlayer
                && EnableAutoHighlightMyChunks)
                HighlightPlayersRentedChunks(true);
        }

        /// <summary>
        /// Reconciles with the server's list of subscribed chunks. Chunks dropped by the resize,
        /// plus listed positions outside the map bounds, are unsubscribed. The subscription count
        /// is recomputed as the window size minus that total; for example, 49 - 7 dropped - 2
        /// outside = 40. A mismatch is logged, reported and overwritten. With forceRequestChunks,
        /// every chunk in the grid is requested again.
        /// </summary>
        public void SyncChunkPositions(List<pChunkPosition> pChunkPositions, bool forceRequestChunks = false)
        {
            _chunkletsController.Reset();
            var oldChunks = new List<Vector2i>();
            oldChunks.AddRange(Resize(LoadBounds));

            for (int i = 0; i < pChunkPositions.Count; i++)
            {
                var pChunkPos = pChunkPositions[i];
                var chunkPos = new Vector2i(pChunkPos.x, pChunkPos.z);

                if (!_map.IsCorrectChunkPosition(chunkPos))
                {
                    oldChunks.Add(chunkPos);
                }
            }

            UnsubscribeOldChunks(oldChunks);

            var subscribedChunksCount = (short) (_maxChunkCount - oldChunks.Count);
            if (_subscribedChunksCount != subscribedChunksCount)
            {
                SLogger.LogError("_subscribedChunksCount: " + _subscribedChunksCount + " newSubscribeChunksCount: " + subscribedChunksCount);
                ProblemReportSender.SendReportAProblem("SyncChunkPositions problem");
                _subscribedChunksCount = subscribedChunksCount;
            }

            RequestChunks(forceRequestChunks);
        }
    }
}
