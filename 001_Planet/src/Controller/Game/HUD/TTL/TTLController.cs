/*
 * Drives the HUD widget for rented chunks. It shows how many rented chunks have run out and offers
 * a drop-down of rental actions. Account updates, expiry notices and ShowView all lead to a
 * recount of chunks whose time left is zero or below, which reaches the view only while it is
 * shown. Clicks and open or close changes from the view are raised again as this controller's own
 * events. The drop-down is rebuilt from pooled items whenever the manual-highlighting flag or the
 * highlight status changes.
 */
using System;
using System.Collections.Generic;
using Planet.Controller.Audio;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Model.Options;
using Planet.View;
using Planet.View.Factory;
using Planet.View.Game.HUD.TTL;
using Planet.View.Shared.DropDown.DropDownItem;
using Uniject.Interface;
using UnityEngine;

namespace Planet.Controller.Game.HUD.TTL
{
    public class TTLController : WidgetController, ITTLController
    {
        public event Action<RentChunkButtonType> DropDownItemClicked;
        public event Action<bool> DropDownStateChange;

        /// <summary>
        /// Fixed description of one menu entry: the action it raises, its icon name and its
        /// localized label.
        /// </summary>
        private struct TTLDropDownItem
        {
            public readonly string IconName;
            public readonly string LabelText;
            public readonly RentChunkButtonType Type;

            public TTLDropDownItem(RentChunkButtonType type, string iconName, string labelText)
            {
                LabelText = labelText;
                IconName = iconName;
                Type = type;
            }
        }

        private readonly IAccount _account;
        private readonly IAudioController _audioController;
        private readonly IPoolableFactory<IRentChunkButtonTypeDropDownItem> _dropDownItemFactory;
        /// <summary>
        /// Order matters: InitializeDropDown picks one of the show or hide entries at indices 0 and
        /// 1, and always adds every entry from index 2 on.
        /// </summary>
        private readonly List<TTLDropDownItem> _dropDownItems;
        private readonly ITTLView _view;

        /// <summary>
        /// While false, neither highlight entry is offered.
        /// </summary>
        private bool _enableManualHighlighting;
        /// <summary>
        /// Starts at the enum's default value, and UpdateMyChunksDropDown rejects setting the same
        /// value twice.
        /// </summary>
        private RentedChunksHighlightStatus _rentedChunksStatus;

        public TTLController(ITTLView view, IAudioController audioController,
            IPoolableFactory<IRentChunkButtonTypeDropDownItem> dropDownItemFactory, IAccount account) : base(view)
        {
            // Built before InitializeDropDown runs below, which reads it; because the flag starts
            // false, the first build holds three entries.
            _dropDownItems = new List<TTLDropDownItem>
            {
                new TTLDropDownItem(RentChunkButtonType.HighlightMyChunks, "Highlight",
                    LangResources.ChunkRent.ShowMyChunks),

                new TTLDropDownItem(RentChunkButtonType.HideHighlightingMyChunks, "Highlight",
                    LangResources.ChunkRent.HideMyChunks),

                new TTLDropDownItem(RentChunkButtonType.RentChunk, "RentChunk", LangResources.ChunkRent.RentChunk),
                new TTLDropDownItem(RentChunkButtonType.ChunkList, "ChunkList", LangResources.ChunkRent.ChunkList),

                new TTLDropDownItem(RentChunkButtonType.AutohideMyChunks, "Options",
                    LangResources.ChunkRent.AutohideMyChunks)
            };

            _view = view;
            _audioController = audioController;
            _dropDownItemFactory = dropDownItemFactory;
            _account = account;

            // These two handlers are removed again in Release.
            _account.Updated += AccountOnUpdated;
            _account.ChunkExpiring += AccountOnChunkExpiring;

            _view.DropDownItemClicked += ViewOnDropDownItemClicked;
            _view.DropDownStateChange += ViewOnDropDownStateChange;

            InitializeDropDown();
        }

        /// <summary>
        /// Clears outside subscribers and detaches from the account, then adds the item factory to
        /// the base list so the caller releases the pooled items too.
        /// </summary>
        public override IList<IReleasable> Release()
        {
            DropDownItemClicked = null;
            DropDownStateChange = null;

            _account.Updated -= AccountOnUpdated;
            _account.ChunkExpiring -= AccountOnChunkExpiring;

            IList<IReleasable> list = base.Release();
            list.Add(_dropDownItemFactory);

            return list;
        }

        /// <summary>
        /// Every call rebuilds the drop-down, even when the value does not change.
        /// </summary>
        public void EnableManualHighlighting(bool enable)
        {
            _enableManualHighlighting = enable;

            InitializeDropDown();
        }

        public void Initialize(bool rentEnabled)
        {
            _view.Initialize(rentEnabled);
        }

        /// <summary>
        /// A positive offset gets one extra unit, so 3 becomes 4, while zero and negative values
        /// pass unchanged.
        /// </summary>
        public void SetOffset(int offset)
        {
            if (offset > 0)
            {
                offset += 1;
            }

            _view.SetOffset(offset);
        }

        public void UpdateHudColors(Color color)
        {
            _view.UpdateHudColors(color);
        }

        /// <summary>
        /// Callers must call this only on a real change: a repeated status throws before anything
        /// is stored or rebuilt.
        /// </summary>
        public void UpdateMyChunksDropDown(RentedChunksHighlightStatus rentedChunksStatus)
        {
            if (_rentedChunksStatus == rentedChunksStatus)
            {
                throw new Exception("rentedChunksStatus is the same = " + rentedChunksStatus);
            }

            _rentedChunksStatus = rentedChunksStatus;

            InitializeDropDown();
        }

        public void UpdateTTLInfo(string ttl, ChunkRentStatus rentStatus = ChunkRentStatus.AvailableForRent)
        {
            _view.UpdateTTLInfo(ttl, rentStatus);
        }

        public override void ShowView()
        {
            base.ShowView();

            // Recounted here because UpdateExpiredChunks skips the view while it is hidden.
            UpdateExpiredChunks();
        }

        private void AccountOnChunkExpiring(IRentedChunk rentedChunk, bool expired)
        {
            // Only real expiry triggers a recount, and calls with expired false are ignored.
            if (expired)
            {
                UpdateExpiredChunks();
            }
        }

        private void AccountOnUpdated()
        {
            UpdateExpiredChunks();
        }

        private void ViewOnDropDownItemClicked(RentChunkButtonType buttonType)
        {
            if (DropDownItemClicked != null)
            {
                DropDownItemClicked.Invoke(buttonType);
            }

            // The click sound plays even when nothing subscribes to the event.
            _audioController.PlayButtonClick();
        }

        private void ViewOnDropDownStateChange(bool state)
        {
            if (DropDownStateChange != null)
            {
                DropDownStateChange(state);
            }
        }

        private void InitializeDropDown()
        {
            List<IDropDownItem<RentChunkButtonType>> dropDownListItems =
                new List<IDropDownItem<RentChunkButtonType>>(_dropDownItems.Count);

            // Returns the items from the previous build to the pool first, so repeated rebuilds do
            // not pile up items.
            _dropDownItemFactory.PutAll();
            IRentChunkButtonTypeDropDownItem dropDownItem;

            // With the flag on and status HighlightShow, index 1 (hide) is chosen, then RentChunk,
            // ChunkList and AutohideMyChunks follow, for four items; with the flag off there are
            // three.
            if (_enableManualHighlighting)
            {
                dropDownItem = _dropDownItemFactory.Create();

                // Any status other than HighlightShow offers the show entry.
                int index = _rentedChunksStatus == RentedChunksHighlightStatus.HighlightShow ? 1 : 0;

                dropDownItem.Initialize(_view.DropDownTransform, _dropDownItems[index].Type,
                    _dropDownItems[index].LabelText, _dropDownItems[index].IconName);

                dropDownListItems.Add(dropDownItem);
            }

            for (int i = 2; i < _dropDownItems.Count; i++)
            {
                dropDownItem = _dropDownItemFactory.Create();

                dropDownItem.Initialize(_view.DropDownTransform, _dropDownItems[i].Type, _dropDownItems[i].LabelText,
                    _dropDownItems[i].IconName);

                dropDownListItems.Add(dropDownItem);
            }

            // The second argument is the negated flag.
            _view.SetDropDownListItems(dropDownListItems, !_enableManualHighlighting);
        }

        /// <summary>
        /// A null chunk list counts as zero; with times left of 5 minutes, 0 and -1 minute, the
        /// count is 2.
        /// </summary>
        private void UpdateExpiredChunks()
        {
            int num = 0;

            List<IRentedChunk> rentedChunks = _account.RentedChunks;

            if (rentedChunks != null)
            {
                for (int i = 0; i < rentedChunks.Count; i++)
                {
                    IRentedChunk rentedChunk = rentedChunks[i];

                    if (rentedChunk.TimeLeft.Ticks <= 0L)
                    {
                        num++;
                    }
                }
            }

            if (_view.IsShown)
            {
                _view.UpdateExpiredChunksIndicator(num);
            }
        }
    }
}
