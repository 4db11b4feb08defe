/*
 * Base view for the in-game menu. It binds child widgets by path and always wires the Back, Quit
 * and chunk-list buttons to report clicks. It enables the five other buttons from the subclass's
 * EnabledButtons flags. Every click, including a click on the blocking collider (reported as
 * Back), goes out through ButtonClicked. The menu height is measured only after the quit button's
 * background changes. A SetOffset call made before then is stored and replayed once the height is
 * known.
 */
using System;
using System.Collections.Generic;
using Planet.Ads;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Tools;
using Planet.Tools.Extensions;
using Planet.Tools.NGUIExtensions;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;
using Uniject.Interface;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Planet.View.Game.GameMenu
{
    public abstract class GameMenuView : OffsettableView, IGameMenuView
    {
        [Specify("Content/9.BackToGameButton")] private UIButtonAdv _backGameButton;
        [Specify("Background")] private UISprite _background;
        [Specify("BlockingCollider")] private UIWidget _blockingCollider;
        [Specify("Content")] private UITablePositioned _buttonsTable;
        [Specify("Content/1.Label")] private UILabel _label;
        [Specify("Content/4.Map")] private UIButtonAdv _mapButton;
        [Specify("Content/6.OptionsButton")] private UIButtonAdv _optionsButton;
        [Specify("Content/5.PlayersListButton")] private UIButtonAdv _playerListButton;
        [Specify("Content/8.QuitButton")] private UIButtonAdv _quitButton;
        [Specify("Content/3.BuyChunkButton")] private UIButtonAdv _rentChunkButton;
        [Specify("Content/2.RentedChunksButton")] private UIButtonAdv _rentedChunkListButton;
        [Specify("Content/7.RespawnButton")] private UIButtonAdv _respawnButton;
        /// <summary>
        /// Only the five buttons whose visibility depends on EnabledButtons; Back, Quit and the
        /// chunk-list button are wired separately in the constructor.
        /// </summary>
        private readonly Dictionary<GameMenuButtonType, UIButtonAdv> _buttons;
        private readonly HashSet<GameMenuButtonType> _wiredButtons = new HashSet<GameMenuButtonType>();
        /// <summary>
        /// Measured menu height in pixels; 0 means not measured yet, which makes SetOffset store
        /// its arguments instead of moving the menu.
        /// </summary>
        private int _height;
        /// <summary>
        /// Offset last applied to the position, so repeated SetOffset calls with the same value are
        /// skipped.
        /// </summary>
        private int _lastOffset;
        /// <summary>
        /// Offset received while _height was 0, replayed by QuitButtonBackgroundOnChange once the
        /// height is measured.
        /// </summary>
        private Couple<int, AdsManager.OffsetDirection> _offset;

        /// <summary>
        /// Flag set of buttons to show, tested with HasFlag. It is read from the base constructor
        /// through SetButtonsState, so overrides must not depend on state set in a subclass
        /// constructor.
        /// </summary>
        protected abstract GameMenuButtonType EnabledButtons { get; }

        protected GameMenuView(TestableGameObject obj, IUIRootInheritor uiRoot)
            : base(obj)
        {
            _backGameButton.Clicked += () => OnButtonClicked(GameMenuButtonType.Back);
            _quitButton.Clicked += () => OnButtonClicked(GameMenuButtonType.Quit);
            _rentedChunkListButton.Clicked += () => OnButtonClicked(GameMenuButtonType.ChunkList);
            _buttons = new Dictionary<GameMenuButtonType, UIButtonAdv>
            {
                {GameMenuButtonType.PlayerList, _playerListButton},
                {GameMenuButtonType.Respawn, _respawnButton},
                {GameMenuButtonType.Map, _mapButton},
                {GameMenuButtonType.RentChunk, _rentChunkButton},
                {GameMenuButtonType.Options, _optionsButton},
            };
            SetButtonsState();

            _blockingCollider.SetUnifiedAnchor(uiRoot.Transform);
            // A click anywhere on the blocking collider, which is anchored to the UI root, is
            // reported the same way as the Back button.
            UIEventListener.Get(_blockingCollider.gameObject).onClick +=
                go => OnButtonClicked(GameMenuButtonType.Back);
        }

        public event Action<GameMenuButtonType> ButtonClicked;


        /// <summary>
        /// Shows or hides the chunk-list button and does nothing when it already matches. Otherwise
        /// it resets the height to 0 and repositions the table, and the quit background's next
        /// change triggers a fresh measurement.
        /// </summary>
        public void Initialize(bool showChunkListButton)
        {
            if (_rentedChunkListButton.Enabled == showChunkListButton)
                return;

            _quitButton.BackgroundSprite.onChange += QuitButtonBackgroundOnChange;
            _height = 0;
            _rentedChunkListButton.Enabled = showChunkListButton;
            _buttonsTable.repositionNow = true;
        }

        /// <summary>
        /// Moves the menu vertically to sit in the space left by an offset at the top or bottom.
        /// Example for Top with height 400 and screen Z 1000: halfHeight 200, halfScreen 500,
        /// maxShift 300. Offset 400 gives result -100 and overflow 200, so result becomes -200, the
        /// middle of the free span from 100 down to -500.
        /// </summary>
        public override void SetOffset(int offset, AdsManager.OffsetDirection offsetDirection)
        {
            if (_height == 0)
            {
                _offset = new Couple<int, AdsManager.OffsetDirection>(offset, offsetDirection);
                return;
            }
            if (_lastOffset == offset)
                return;

            int result;
            var halfHeight = Mathf.FloorToInt(_height * 0.5f);
            var halfScreen = Mathf.FloorToInt(Tools.Tools.NGUIScreenResolution.Z * 0.5f);
            var maxShift = halfScreen - halfHeight;
            switch (offsetDirection)
            {
                case AdsManager.OffsetDirection.Top:
                    result = maxShift - offset;
                    // Keeps the menu where it is when the computed spot is higher than its current
                    // y; an offset of 0 always goes through.
                    if (result > Obj.Transform.LocalPosition.y && offset > 0)
                        return;
                    var overflow = maxShift + result;
                    // Negative overflow means the free space is smaller than the menu, so the menu
                    // is pinned with its bottom edge at the screen's bottom (-maxShift).
                    if (overflow < 0)
                        result = -maxShift;
                    else
                        result -= Mathf.FloorToInt(overflow * 0.5f);
                    break;
                case AdsManager.OffsetDirection.Bottom:
                    // Mirror of Top: with the same sizes, offset 400 gives result 100 and top 300,
                    // then 100 + floor(200 * 0.5) = 200, the middle of the span from -100 up to
                    // 500.
                    result = offset - maxShift;
                    if (result < Obj.Transform.LocalPosition.y && offset > 0)
                        return;
                    var top = halfHeight + result;
                    // If the menu's top edge would pass the screen's top, it is pinned with that
                    // edge at the screen edge.
                    if (top > halfScreen)
                        result = maxShift;
                    else
                        result += Mathf.FloorToInt((maxShift - result) * 0.5f);
                    break;
                case AdsManager.OffsetDirection.None:
                    return;
                default:
                    throw new ArgumentOutOfRangeException("offsetDirection", offsetDirection, null);
            }
            Obj.Transform.LocalPosition = new Vector3(Obj.Transform.LocalPosition.x,
                result, Obj.Transform.LocalPosition.z);
            // Recorded only after a move; the early returns above keep the previous value.
            _lastOffset = offset;
        }

        public override IList<IReleasable> Release()
        {
            // Drops all subscribers so the released view no longer reports clicks.
            ButtonClicked = null;
            return base.Release();
        }

        protected override List<OriginalAnchor> GetOriginalAnchors(AdsManager.OffsetDirection offsetDirection)
        {
            return null;
        }

        protected void SetButtonsState()
        {
            // Forces SetOffset to defer until the height is measured again for the new button set.
            _height = 0;

            foreach (var button in _buttons)
            {
                // A Clicked handler is added only the first time a button is enabled, so calling
                // SetButtonsState again does not add duplicate click reports.
                SetButtonEnabled(button.Value, button.Key);
            }

            // Without RentChunk, the chunk-list button is hidden too.
            if (!EnabledButtons.HasFlag(GameMenuButtonType.RentChunk))
                Initialize(false);

            _quitButton.BackgroundSprite.onChange += QuitButtonBackgroundOnChange;
        }

        /// <summary>
        /// Assigns the current language's strings to every button and the title label.
        /// </summary>
        protected override void UpdateLocalization()
        {
            _backGameButton.Text = LangResources.Common.BackToGame;
            _mapButton.Text = LangResources.Common.Map;
            _playerListButton.Text = LangResources.Common.PlayersList;
            _optionsButton.Text = LangResources.Common.Options;
            _quitButton.Text = LangResources.Common.QuitToTitle;
            _respawnButton.Text = LangResources.Common.Respawn;
            _rentChunkButton.Text = LangResources.ChunkRent.RentChunk;
            _rentedChunkListButton.Text = LangResources.ChunkRent.ChunkList;
            _label.text = LangResources.Game.GameMenu;
        }

        private void OnButtonClicked(GameMenuButtonType buttonType)
        {
            // Copies the delegate so a subscriber removed between the check and the call cannot
            // cause a null invocation.
            var handler = ButtonClicked;
            if (handler != null)
                handler(buttonType);
        }

        /// <summary>
        /// Assigning null unhooks this handler, and any other onChange handler on that sprite, so
        /// it runs once per hookup. The height is the table's bounds plus 14, and the background is
        /// resized to match before any deferred offset is applied.
        /// </summary>
        private void QuitButtonBackgroundOnChange()
        {
            _quitButton.BackgroundSprite.onChange = null;
            _height = (int)(NGUIMath.CalculateRelativeWidgetBounds(_buttonsTable.transform).size.y + 14);
            _background.height = _height;

            if (_offset != null)
                SetOffset(_offset.First, _offset.Second);
        }

        private void SetButtonEnabled(UIButtonAdv button, GameMenuButtonType type)
        {
            if (EnabledButtons.HasFlag(type))
            {
                button.Enabled = true;
                if (_wiredButtons.Add(type))
                    button.Clicked += () => OnButtonClicked(type);
            }
            else
            {
                // A button enabled earlier keeps its Clicked handler here; only Enabled changes.
                button.Enabled = false;
            }
        }

    }
}
