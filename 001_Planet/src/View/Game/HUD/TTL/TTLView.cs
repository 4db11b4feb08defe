/*
 * Drives a HUD widget that shows a time-to-live text coloured by a chunk's rent status, a rent
 * drop-down menu, and a badge counting expired chunks. The constructor wires the drop-down's click
 * and open/close events and records the badge's starting position and width. When the widget first
 * lays out, the base class records its screen rect as DeadArea, and this class keeps a copy as the
 * closed-state area. Opening the drop-down enlarges DeadArea to cover the item list and moves the
 * badge onto the ChunkList item; closing restores both. SetOffset shifts from the anchors saved by
 * SetAnchor or SetScale, so one of those must have run first.
 */
namespace Planet.View.Game.HUD.TTL
{
    using Planet.Enums.View;
    using Planet.Tools;
    using Planet.Tools.Extensions;
    using Planet.Tools.NGUIExtensions;
    using Planet.View.Game.HUD.TTL.TTLDropDown;
    using Planet.View.Shared.DropDown.DropDownItem;
    using System;
    using System.Collections.Generic;
    using Uniject;
    using Uniject.Impl;
    using Uniject.Interface;
    using UnityEngine;

    internal class TTLView : WidgetView, ITTLView
    {
        /// <summary>
        /// Background of the drop-down item list; SetDropDownListItems anchors it to
        /// _ttlBackground, and its width sets the width of the open-state dead area.
        /// </summary>
        [Specify("Button/Items/Background")]
        private UISprite _backgroundItems;

        private readonly Color _availableColor = new Color32(255, 255, 255, 255);

        [Specify("Button", CreateIfMissing = true)]
        private TTLDropDown.TTLDropDown _dropDown;

        [Specify("ExpiredChunks")]
        private UISprite _expiredChunks;

        [Specify("ExpiredChunks/ExpiredChunksLabel")]
        private UILabel _expiredChunksLabel;

        /// <summary>
        /// Badge x position captured in the constructor before any resize; badge layout offsets are
        /// measured from this and the saved y and width.
        /// </summary>
        private readonly float _defaultLeftPosition;

        private readonly float _defaultTopPosition;

        /// <summary>
        /// The view's root transform, which parents the badge while the drop-down is closed.
        /// </summary>
        private readonly ITransform _defaultTransform;

        private readonly int _defaultWidth;

        /// <summary>
        /// Wraps the badge object so it can be re-parented between the view root and the ChunkList
        /// item.
        /// </summary>
        private readonly ITransform _expiredTransform;

        private readonly Color _rentedByCurrentPlayerColor = new Color32(70, 200, 90, 255);

        private readonly Color _rentedByOtherPlayerColor = new Color32(150, 60, 60, 255);

        private readonly Color _spawnZoneColor = new Color32(200, 60, 60, 255);

        [Specify("Background")]
        private GameObject _ttlBackground;

        [Specify("Frame")]
        private UISprite _ttlFrame;

        [Specify("Label")]
        private UILabel _ttlLabel;

        /// <summary>
        /// True while the drop-down is open; decides where UpdateExpiredChunksIndicator parents the
        /// badge.
        /// </summary>
        private bool _attachToDropDown;

        /// <summary>
        /// Dead area of the collapsed widget, refreshed in WidgetOnChange; it is the base of the
        /// enlarged open-state rect and the value restored on close.
        /// </summary>
        private Rect _defaultDeadArea;

        private int _expiredChunksCount;

        /// <summary>
        /// Anchor offsets recorded by SetAnchor or SetScale; SetOffset always shifts from these, so
        /// repeated calls replace the shift instead of adding to it.
        /// </summary>
        private AnchorAbsolute _originalAnchors;

        /// <summary>
        /// Transform of the ChunkList drop-down item; keeps its previous value (null at first) if a
        /// list without such an item is passed in.
        /// </summary>
        private ITransform _parent;

        public TTLView([Resource("Prefabs/View/Game/HUD/TTL", ScenePath = "UI Root/Game/HUD")] TestableGameObject obj) : base(obj)
        {
            _dropDown.Clicked += DropDownOnClicked;
            _dropDown.DropDownStateChanged += DropDownOnDropDownStateChanged;
            DropDownTransform = _dropDown.ItemsTransform;
            // Read before any badge update, so later layouts are computed from the prefab's values
            // and not from a resized badge.
            _defaultLeftPosition = _expiredChunks.transform.localPosition.x;
            _defaultTopPosition = _expiredChunks.transform.localPosition.y;
            _defaultWidth = _expiredChunks.width;
            _expiredTransform = new UnityTransform(_expiredChunks.gameObject);
            _defaultTransform = Obj.Transform;
        }

        public event Action<RentChunkButtonType> DropDownItemClicked;

        public event Action<bool> DropDownStateChange;

        public ITransform DropDownTransform { get; private set; }

        public override IList<IReleasable> Release()
        {
            DropDownItemClicked = null;
            DropDownStateChange = null;
            return base.Release();
        }

        public void Initialize(bool rentEnabled)
        {
            _ttlFrame.enabled = rentEnabled;
            _dropDown.Enabled = rentEnabled;
        }

        public void SetDropDownListItems(List<IDropDownItem<RentChunkButtonType>> list, bool hideDropDown = false)
        {
            _dropDown.Initialize(list, UIPopupList.Position.Below);
            _backgroundItems.SetAnchor(_ttlBackground);
            // The first ChunkList item found becomes the badge's parent while the list is open.
            for (var i = 0;i<list.Count; i++)
            {
                if(list[i].Model == RentChunkButtonType.ChunkList)
                {
                    _parent = list[i].Obj.Transform;
                    break;
                }
            }
            if (hideDropDown)
            {
                _dropDown.Close();
            }
        }

        public void SetOffset(int pixels)
        {
            // Re-subscribes the one-shot WidgetOnChange so that, once the moved widget lays out
            // again, DeadArea and the closed-state copy are recaptured.
            Widget.onChange += WidgetOnChange;
            // Top and bottom both drop by pixels: bottom -10 and top 5 with pixels 20 become -30
            // and -15.
            Widget.SetUnifiedAnchor(_originalAnchors.Target, _originalAnchors.LeftAbsolute,
                _originalAnchors.RightAbsolute, _originalAnchors.BottomAbsolute - pixels,
                _originalAnchors.TopAbsolute - pixels);
        }

        public void UpdateExpiredChunksIndicator(int expiredChunksCount)
        {
            // Stored so the drop-down state handler can redraw the badge later without a new
            // count.
            _expiredChunksCount = expiredChunksCount;
            UpdateExpiredChunksIndicator();
        }

        public void UpdateHudColors(Color color)
        {
            _ttlFrame.color = color;
            _ttlLabel.color = color;
        }

        public void UpdateTTLInfo(string ttl, ChunkRentStatus rentStatus = ChunkRentStatus.AvailableForRent)
        {
            _ttlLabel.text = ttl;
            // A status without a case here keeps the label's current colour.
            switch (rentStatus)
            {
                case ChunkRentStatus.AvailableForRent:
                    _ttlLabel.color = _availableColor;
                    break;
                case ChunkRentStatus.RentedByCurrentPlayer:
                    _ttlLabel.color = _rentedByCurrentPlayerColor;
                    break;
                case ChunkRentStatus.RentedByOtherPlayer:
                    _ttlLabel.color =_rentedByOtherPlayerColor;
                    break;
                case ChunkRentStatus.SpawnZone:
                    _ttlLabel.color = _spawnZoneColor;
                    break;
            }
        }

        public override void Show()
        {
            // The list starts collapsed each time the view is shown.
            _dropDown.Close();
            base.Show();
        }

        public override void SetAnchor(UIWidget parent)
        {
            base.SetAnchor(parent);
            // Saved as the baseline that SetOffset shifts from.
            _originalAnchors = Widget.GetAnchorsAdvanced();
        }

        public override void SetScale(float scale)
        {
            base.SetScale(scale);
            // At scale 1 the anchors and the saved baseline stay as they are.
            if (scale != 1)
            {
                // Offsets shrink by what the scale removes: width 200, height 100 and scale 0.8
                // lower bottom by 20 and left and right by 20 each, with the int casts truncating.
                var adv = Widget.GetAnchorsAdvanced();
                adv.BottomAbsolute -= (int)(Widget.height * (1 - scale));
                adv.LeftAbsolute -= (int) (Widget.width * (1 - scale) * .5f);
                adv.RightAbsolute -= (int) (Widget.width * (1 - scale) * .5f);

                Widget.SetAnchorAdvanced(adv);
                _originalAnchors = Widget.GetAnchorsAdvanced();
            }
        }

        private void DropDownOnClicked(RentChunkButtonType buttonType)
        {
            if (DropDownItemClicked != null)
            {
                DropDownItemClicked(buttonType);
            }

            // The list closes only after subscribers have handled the click.
            _dropDown.Close();
        }

        private void DropDownOnDropDownStateChanged(bool state)
        {
            _attachToDropDown = state;
            // Open: x is kept, y drops by the list background height, width becomes the item
            // background's scaled width in screen pixels and height grows by that background
            // height; closed: the saved default.
            DeadArea = state ? new Rect(_defaultDeadArea.x, _defaultDeadArea.y - _dropDown.GetBackgroundHeight(),
                _backgroundItems.width * _backgroundItems.transform.localScale.x.ToScreenPixels(),
                _defaultDeadArea.size.y + _dropDown.GetBackgroundHeight()) : _defaultDeadArea;
            // Subscribers are told first, then the badge moves to follow the new state.
            OnDropDownStateChanged(state);
            UpdateExpiredChunksIndicator();
        }

        protected override void WidgetOnChange()
        {
            base.WidgetOnChange();
            // The base has just set DeadArea from the widget rect; keep it as the closed-state
            // area.
            _defaultDeadArea = DeadArea;
        }

        private void OnDropDownStateChanged(bool state)
        {
            if (DropDownStateChange != null)
            {
                DropDownStateChange(state);
            }
        }

        private void UpdateExpiredChunksIndicator()
        {
            // Hidden when there are no expired chunks.
            _expiredChunks.gameObject.SetActive(_expiredChunksCount>0);
            if (_expiredChunksCount == 0)
            {
                return;
            }
            _expiredChunksLabel.text = _expiredChunksCount.ToString();
            var width = _expiredChunksLabel.width;
            // The badge is 40 wider than its label: a label 20 wide gives 60.
            var width2 = width + 40;
            _expiredChunks.width = width2;

            // The badge is disabled while it is re-parented and moved, and re-enabled only after
            // both are done.
            _expiredTransform.Transform.gameObject.SetActive(false);
            if (!_attachToDropDown)
            {
                _expiredTransform.Parent = _defaultTransform;
                // Shifted right by a quarter of the growth: default width 40 and new width 60
                // place it 5 units right of its saved x.
                _expiredChunks.gameObject.transform.localPosition = new Vector3(_defaultLeftPosition + (width2 - _defaultWidth)/4f, 
                    _defaultTopPosition, _expiredChunks.transform.localPosition.z);
            }
            else
            {
                _expiredTransform.Parent = _parent;
                // On the ChunkList item it sits at y 0 and x 90 minus the same quarter, e.g. 85
                // for a 60-wide badge against a default of 40.
                _expiredChunks.gameObject.transform.localPosition = new Vector3(90 - (width2 - _defaultWidth) / 4f,
                    0, _expiredChunks.transform.localPosition.z);
            }
            _expiredTransform.Transform.gameObject.SetActive(true);
        }
    }
}
