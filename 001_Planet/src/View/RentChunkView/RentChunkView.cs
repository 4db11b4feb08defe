/*
 * Draws a square of chunk cells around a central chunk, each labelled with the chunk's rent
 * status, and keeps the player's pick of chunks to rent. Init rebuilds the whole grid and either
 * keeps or clears the earlier pick. A click toggles the chunk in SelectedChunks, refreshes that
 * cell and the price legend, and remembers the position for teleporting. The rent, chunk list and
 * teleport buttons only raise events. SetChunkRentable refreshes one cell from outside.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Planet.Ads;
using Planet.Enums.View;
using Planet.Model.Map;
using Planet.Tools.Map;
using Planet.Tools.NGUIExtensions;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.RentChunkView
{
    /// <summary>
    /// The renting map: one cell a chunk around the central one, named "X,Z" and showing its rent
    /// status. A click on a chunk that can be rented picks it or drops it (up to the most one rent
    /// takes), on any other says why it can't; the legend shows the daily price of the chunks
    /// picked. The teleport button goes to the chunk clicked last.
    /// </summary>
    internal class RentChunkView : OffsettableView, IRentChunkView
    {
        [Specify]
        private UISprite _background;

        [Specify("BackgroundInner/TopStrip/CloseButton")]
        private UIButtonAdv _closeButton;

        [Specify("BackgroundInner/TopStrip/Label")]
        private UILabel _label;

        [Specify("BackgroundInner/Map")]
        private GameObject _map;

        [Specify("BackgroundInner/Legend")]
        private UILabel _legend;

        [Specify("BackgroundInner/RentButton")]
        private UIButtonAdv _rentButton;

        [Specify("BackgroundInner/ChunkListButton")]
        private UIButtonAdv _chunkListButton;

        [Specify("BackgroundInner/TeleportButton")]
        private UIButtonAdv _teleportButton;

        private readonly IMap _gameMap;
        /// <summary>
        /// Cells keyed by chunk position. UpdateCell indexes this directly, so it is called only
        /// for positions in the current grid.
        /// </summary>
        private readonly Dictionary<Vector2i, UIButtonAdv> _cells = new Dictionary<Vector2i, UIButtonAdv>();
        /// <summary>
        /// Reset to the central chunk on each Init, so teleporting before any click goes there. It
        /// is set on every click, even on a chunk that can't be rented.
        /// </summary>
        private Vector2i _lastClicked;
        private Vector2i _playerChunkPosition;
        private int _maxChunksPerRentAction;

        public RentChunkView([Resource("Prefabs/View/Game/Windows/RentChunkWindow", ScenePath = "UI Root/Game/Windows")] TestableGameObject obj,
            IUIRootInheritor uiRootInheritor, IMap gameMap)
            : base(obj)
        {
            _gameMap = gameMap;
            SelectedChunks = new List<IChunk>();
            _background.SetAnchor(uiRootInheritor.Transform);

            _closeButton.Clicked += OnEscapePressed;
            // The event is read at click time, so handlers added after construction are reached.
            _rentButton.Clicked += () => Raise(RentButtonClicked);
            _chunkListButton.Clicked += () => Raise(ChunkListButtonClicked);
            _teleportButton.Clicked += TeleportButtonOnClicked;
        }

        public event Action ChunkListButtonClicked;
        public event Action RentButtonClicked;
        public event Action<Vector2i> TeleportToChunk;
        public event Action<ChunkRentStatus> UnavailableChunkClicked;

        public List<IChunk> SelectedChunks { get; private set; }

        public void Init(Vector2i centralChunkPosition, int chunkletLookRadius, Vector2i playerChunkPosition, float playerRotation,
            bool restoreSelectedChunks, int maxChunksPerRentAction)
        {
            _maxChunksPerRentAction = maxChunksPerRentAction;
            _playerChunkPosition = playerChunkPosition;
            _lastClicked = centralChunkPosition;
            if (!restoreSelectedChunks)
            {
                // With restoreSelectedChunks, the earlier pick stays, even chunks that fall
                // outside the new grid.
                SelectedChunks.Clear();
            }

            foreach (var cell in _cells.Values)
            {
                // Object.Destroy takes effect at the end of the frame. The dictionary is cleared
                // at once, so the new grid starts empty.
                UnityEngine.Object.Destroy(cell.gameObject);
            }
            _cells.Clear();

            // A square of side 2r + 1. For example, radius 2 around (10, 4) gives x 8..12 and z
            // 2..6, which is 25 cells.
            for (var x = centralChunkPosition.X - chunkletLookRadius; x <= centralChunkPosition.X + chunkletLookRadius; x++)
            {
                for (var z = centralChunkPosition.Z - chunkletLookRadius; z <= centralChunkPosition.Z + chunkletLookRadius; z++)
                {
                    var position = new Vector2i(x, z);
                    var go = new GameObject(x + "," + z);
                    // false keeps the new cell's local position, rotation and scale rather than
                    // its world ones.
                    go.transform.SetParent(_map.transform, false);
                    var cell = go.AddComponent<UIButtonAdv>();
                    cell.Clicked += () => CellOnClicked(position);
                    _cells[position] = cell;
                    UpdateCell(position);
                }
            }

            UpdateLocalization();
        }

        public void SetChunkRentable(IChunk chunk)
        {
            // A chunk outside the current grid has no cell and is ignored.
            if (_cells.ContainsKey(chunk.Position))
            {
                UpdateCell(chunk.Position);
            }
        }

        public void UpdateRentPriceLegend(long coinsAmount, bool reset = false)
        {
            // With reset, the legend is blank whatever the amount.
            _legend.text = reset ? string.Empty : string.Format("{0}: {1} {2}", LangResources.Common.Price, coinsAmount, LangResources.Common.Coins);
        }

        protected override List<OriginalAnchor> GetOriginalAnchors(AdsManager.OffsetDirection offsetDirection)
        {
            return new List<OriginalAnchor>
                {
                    new OriginalAnchor(_background, true)
                };
        }

        protected override void UpdateLocalization()
        {
            _label.text = LangResources.ChunkRent.RentChunk;
            _rentButton.Text = LangResources.ChunkRent.RentChunk;
            _chunkListButton.Text = LangResources.ChunkRent.ChunkList;
            base.UpdateLocalization();
        }

        /// <summary>
        /// A chunk not loaded yet can't be rented.
        /// </summary>
        private ChunkRentStatus StatusOf(IChunk chunk)
        {
            return chunk.IsStub ? ChunkRentStatus.NonRentable : chunk.RentStatus;
        }

        private void CellOnClicked(Vector2i position)
        {
            _lastClicked = position;
            var chunk = _gameMap.GetChunk(position);
            var status = StatusOf(chunk);
            // Only chunks free to rent or already rented by this player can be picked. Any other
            // status goes to the controller to explain.
            if (status != ChunkRentStatus.AvailableForRent && status != ChunkRentStatus.RentedByCurrentPlayer)
            {
                Raise(UnavailableChunkClicked, status);
                return;
            }

            var selected = SelectedChunks.FirstOrDefault(c => c.Position == position);
            // A second click on a picked chunk drops it. A new chunk is added only below the cap,
            // so at the cap the click changes nothing but still refreshes the cell and legend.
            if (selected != null)
            {
                SelectedChunks.Remove(selected);
            }
            else if (SelectedChunks.Count < _maxChunksPerRentAction)
            {
                SelectedChunks.Add(chunk);
            }

            UpdateCell(position);
            // Sums the daily prices of the pick; for example, 10 and 15 give 25. An empty pick
            // blanks the legend.
            UpdateRentPriceLegend(SelectedChunks.Sum(c => c.DailyRentPrice), SelectedChunks.Count == 0);
        }

        private void UpdateCell(Vector2i position)
        {
            var cell = _cells[position];
            var status = StatusOf(_gameMap.GetChunk(position));
            // The text is the status enum name, with the localized You marker on the player's
            // chunk.
            cell.Text = position == _playerChunkPosition ? status + " (" + LangResources.Common.You + ")" : status.ToString();
            cell.SetSelectedState(SelectedChunks.Any(c => c.Position == position));
        }

        private void TeleportButtonOnClicked()
        {
            Raise(TeleportToChunk, _lastClicked);
        }

        private static void Raise(Action handler)
        {
            // The handler is the event's delegate as it stood at the call, so this null check
            // covers an event with no subscribers.
            if (handler != null) handler();
        }

        private static void Raise<T>(Action<T> handler, T arg)
        {
            if (handler != null) handler(arg);
        }
    }
}
