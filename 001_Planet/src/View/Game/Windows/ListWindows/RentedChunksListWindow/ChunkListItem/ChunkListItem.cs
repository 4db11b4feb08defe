/*
 * One row of the rented-chunks list: a teleport button with the chunk title, a time-left label,
 * and rename, renew and remove buttons that raise events carrying the row's value as IRentedChunk.
 * Setting RentTimeLeft chooses the label text and colour and greys out whichever of rename or
 * remove cannot be used. It records that choice in _isRenameEnabled, which the rename and remove
 * events pass on. Initialize rebinds drag scrolling for the buttons, and OnPutToPool drops all
 * listeners.
 */
using Planet.Enums;
using Planet.Enums.View;
using Planet.Model.Options;
using Planet.Tools.NGUIExtensions;
using Planet.Tools.Extensions;
using Planet.View.Game.Shared.ListItem;
using System;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Game.Windows.ListWindows.RentedChunksListWindow.ChunkListItem {
    public class ChunkListItem : ListItem, IChunkListItem {
        [Specify("Rename")] private UIButtonAdv _renameButton;
        [Specify("Rent")] private UIButtonAdv _rentButton;
        [Specify("Remove")] private UIButtonAdv _removeButton;
        [Specify("Teleport/TimeLeftLabel")] private UILabel _timeLeftLabel;

        public event Action<IRentedChunk> RenewRentClicked;

        public event Action<IRentedChunk, bool> ChangeTitleClicked;

        public event Action<IRentedChunk, bool> RemoveButtonClicked;

        private bool _isRenameEnabled;

        /// <summary>
        /// Channel values are divided by 256, giving the three label colours for more than a day
        /// left, less than a day left, and expired.
        /// </summary>
        private readonly Color _moreThan1DayRentTimeColor = new Color(20/256f, 132/256f, 12/256f);
        private readonly Color _lessThan1DayRentTimeColor = new Color(239/256f, 110/256f, 16/256f);

        private readonly Color _expiredRentTimeColor = new Color(132/256f, 12/256f, 12/256f);

        public ChunkListItem(
            [Resource("Prefabs/View/Game/ChunkListItem")] TestableGameObject obj,
            [Resource("Fonts/TTF/Arial")] Font unityFont,
            [Resource("Fonts/MolotFont")] UIFont nguiFont) : base(obj, unityFont, nguiFont) {
            _renameButton.Clicked += RenameButtonOnClicked;
            _rentButton.Clicked += RentButtonOnClicked;
            _removeButton.Clicked += RemoveButtonOnClicked;

            // The row starts in the expired state: rename is off and the remove button is
            // highlighted until a real time is set.
            RentTimeLeft = new TimeSpan();
        }

        [Specify("Teleport")]
        protected override UIButtonAdv Button { get; set; }

        [Specify("Teleport/Label")]
        protected override UILabel Label { get; set; }

        [Specify("Teleport")]
        protected override UIDragScrollView UIDragScrollView { get; set; }

        [Specify("Teleport")]
        protected override UIWidget Background { get; set; }

        public TimeSpan RentTimeLeft {
            set {
                // Zero or negative time means the rent has ended, so only the remove button is
                // shown active.
                if(value.Ticks <= 0) {
                    _removeButton.BackgroundSprite.color = Color.white;
                    _renameButton.BackgroundSprite.color = Color.grey;

                    _isRenameEnabled = false;

                    _timeLeftLabel.text = LangResources.ChunkRent.RentTimeExpired;
                } else if(value.Days == 0 && value.Hours == 0) {
                    _timeLeftLabel.text = string.Format(LangResources.ChunkRent.RentTimeLessThanHour);
                    _renameButton.BackgroundSprite.color = Color.white;
                    _removeButton.BackgroundSprite.color = Color.grey;

                    _isRenameEnabled = true;
                } else {
                    _timeLeftLabel.text = string.Format(LangResources.ChunkRent.RentTimeManyDays, value.Days, value.Hours);
                    _renameButton.BackgroundSprite.color = Color.white;
                    _removeButton.BackgroundSprite.color = Color.grey;

                    _isRenameEnabled = true;
                }

                // The colour depends on days, not on the text branch: 0 days 5 hours shows the
                // days-and-hours text but the less-than-a-day colour.
                _timeLeftLabel.color = value.Days > 0 ? _moreThan1DayRentTimeColor 
                    : value.Ticks > 0 ? _lessThan1DayRentTimeColor : _expiredRentTimeColor;
            }
        }

        public override void Initialize(ITransform parent,
            string name,
            string text,
            object value,
            FontType fontType,
            UIScrollView uiScrollView,
            int itemsWidth = Int32.MinValue) {
            // Lets drags that start on the rent and rename buttons scroll the same view as the
            // rest of the row.
            _rentButton.GetComponent<UIDragScrollView>().scrollView =
                _renameButton.GetComponent<UIDragScrollView>().scrollView = uiScrollView;

            base.Initialize(parent, name, text, value, fontType, uiScrollView, itemsWidth);
        }

        public override void SetWidth(int itemsWidth) {
            // The text space is the row width less the three button backgrounds and BigMargin; for
            // example, 500 with three 40-wide buttons passes 380 less BigMargin.
            var newTextSpace = itemsWidth - _renameButton.BackgroundSprite.width - _rentButton.BackgroundSprite.width -
                               _removeButton.BackgroundSprite.width - Tools.Tools.BigMargin;

            base.SetWidth(newTextSpace);
        }

        public override void OnPutToPool() {
            // A row taken from the pool again is subscribed afresh by its list.
            RenewRentClicked = null;
            ChangeTitleClicked = null;
            RemoveButtonClicked = null;

            base.OnPutToPool();
        }

        /// <summary>
        /// Applies the same font choice to the time-left label; any other FontType value throws.
        /// </summary>
        protected override void SetFontType(FontType type) {
            base.SetFontType(type);

            switch(type) {
                case FontType.Unity:
                    _timeLeftLabel.ambigiousFont = UnityFont;
                    break;
                case FontType.NGUI:
                    _timeLeftLabel.ambigiousFont = NGUIFont;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("type");
            }
        }

        private void RenameButtonOnClicked() {
            var handler = ChangeTitleClicked;

            if(handler != null) {
                // The bool is true while rent time is left, which is when renaming is allowed.
                handler(this.GetValue<IRentedChunk>(), _isRenameEnabled);
            }
        }

        private void RentButtonOnClicked() {
            var handler = RenewRentClicked;

            if(handler != null) {
                handler(this.GetValue<IRentedChunk>());
            }
        }

        private void RemoveButtonOnClicked() {
            var handler = RemoveButtonClicked;

            if(handler != null) {
                // The bool is inverted: it is true only once the rent has expired.
                handler(this.GetValue<IRentedChunk>(), !_isRenameEnabled);
            }
        }
    }
}
