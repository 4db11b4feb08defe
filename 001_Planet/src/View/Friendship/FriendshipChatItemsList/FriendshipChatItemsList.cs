/*
 * Shows the chat with one friend as a scrolling list of chat bubbles. When there are no messages,
 * Initialize picks a prompt text and up to two instruction buttons based on the selected user's
 * friendship status. The mark and cross buttons report through InstructionButtonClicked as true
 * and false. Bubbles are placed on one side or the other by their owner flag, and the running
 * height of created bubbles decides whether content is pinned to the top or the bottom of the
 * scroll view.
 */
using System;
using Planet.Enums;
using Planet.Model.View.Friendship;
using Planet.Tools;
using Planet.Tools.Extensions;
using Planet.Tools.NGUIExtensions;
using Planet.View.Factory.FriendshipChatItemFactory;
using Planet.View.Friendship.FriendshipChatItem;
using Planet.View.Game.Windows.ListWindows.ItemsList;
using UnityEngine;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Friendship.FriendshipChatItemsList
{
    internal class FriendshipChatItemsList : ItemsList<IFriendshipChatItem, IFriendshipChatListViewModel>, IFriendshipChatItemsList
    {
        [Specify("Instructions/CrossButton")]
        private UIButtonAdv _crossButton;

        [Specify("Instructions/MarkButton")]
        private UIButtonAdv _markButton;

        [Specify("Label")]
        private UILabel _label;

        /// <summary>
        /// Sum of height plus margin of every bubble created since the last Initialize; it drives
        /// the pivot switch in CreateItem.
        /// </summary>
        private int _totalHeight;

        public FriendshipChatItemsList(TestableGameObject obj, IFriendshipChatItemFactory listItemFactory) : base(obj, listItemFactory)
        {
            _markButton.Clicked += MarkButtonOnClicked;
            _crossButton.Clicked += CrossButtonOnClicked;
        }

        /// <summary>
        /// One per 25 messages, rounded up: 60 messages give ceil(2.4) = 3.
        /// </summary>
        protected override int DefaultSkipCount => MathU.CeilToInt(Model.Items.Count / 25f);

        public event Action<bool> InstructionButtonClicked;

        public void AddLastChatMessage()
        {
            // Resets the model, recalculates, and scrolls to the bottom in that order, then clears
            // the empty-chat text that Initialize may have set.
            Model.Reset();

            CalculateParameters();

            ScrollToBottom();

            _label.text = string.Empty;
        }

        public void DisableInstructions()
        {
            SetInstructionsText(null);
        }

        public void Initialize(IFriendshipChatListViewModel viewModel, bool resetPosition = true, bool chatEnabled = false)
        {
            // The height sum and Top pivot are reset so that values from an earlier chat do not
            // carry over into this one.
            _totalHeight = 0;
            ScrollView.contentPivot = UIWidget.Pivot.Top;

            // Prompts appear only for an empty chat; with messages, the label and both buttons are
            // cleared.
            if (viewModel.Items.Count == 0)
            {
                if (viewModel.SelectedUserStatus != null)
                {
                    switch (viewModel.SelectedUserStatus.Value)
                    {
                        // For a friend the label depends on chatEnabled and neither button is
                        // shown.
                        case FriendshipStatus.Approved:
                            _label.text = chatEnabled ? LangResources.Friendship.ChatIsEmpty : LangResources.Friendship.ChatDisabled;
                            SetInstructionsText(null);
                            break;
                        // Pending shows both buttons: mark with the approve text and cross with
                        // the deny text.
                        case FriendshipStatus.Pending:
                            SetInstructionsText(LangResources.Friendship.ApproveInfo, LangResources.Friendship.DenyInfo);
                            _label.text = string.Empty;
                            break;
                        // With no relation only the mark button appears, carrying the request
                        // text.
                        case FriendshipStatus.None:
                            SetInstructionsText(LangResources.Friendship.RequestInfo);
                            _label.text = string.Empty;
                            break;
                        default:
                            // Any status outside these three throws instead of leaving the label
                            // unset.
                            throw new ArgumentOutOfRangeException();
                    }
                }
                else
                {
                    // No selected user: the label asks the user to pick a friend, with different
                    // text when chat is disabled.
                    _label.text = chatEnabled ? LangResources.Friendship.SelectFriend : LangResources.Friendship.SelectFriendParentalControl;
                    SetInstructionsText(null);
                }
            }
            else
            {
                _label.text = string.Empty;
                SetInstructionsText(null);
            }

            base.Initialize(viewModel, resetPosition);
        }

        private void CrossButtonOnClicked()
        {
            OnInstructionButtonClicked(false);
        }

        private void MarkButtonOnClicked()
        {
            OnInstructionButtonClicked(true);
        }

        protected override IFriendshipChatItem CreateItem(Couple<string, object> item, bool putToTop)
        {
            var listItem = base.CreateItem(item, putToTop);

            // Includes the sender-change margin so the sum matches the space actually used.
            _totalHeight += listItem.Height + listItem.Offset;
            // Flips from Top to Bottom once the bubbles fill the background height; the Top check
            // means this happens at most once per Initialize.
            if (ScrollView.contentPivot == UIWidget.Pivot.Top && _totalHeight >= Background.height)
            {
                ScrollView.contentPivot = UIWidget.Pivot.Bottom;
            }

            return listItem;
        }

        protected override void SetItemLocalPosition(IFriendshipChatItem listItem)
        {
            // Half the spare width, e.g. ItemsWidth 400 and bubble 200 give 100 for own messages.
            var localPosition = (ItemsWidth - listItem.Width) * 0.5f;
            var isMine = listItem.GetValue<bool>();

            if (!isMine)
            {
                // Other messages are mirrored and pushed a further half scrollbar width: with
                // scrollbar 20, 100 becomes -110.
                localPosition = -(localPosition + ScrollbarWidth * 0.5f);
            }

            listItem.SetLocalPosition(localPosition);
        }

        private void OnInstructionButtonClicked(bool isMarkButton)
        {
            InstructionButtonClicked?.Invoke(isMarkButton);
        }

        private void SetInstructionsText(string markText, string crossText = null)
        {
            // A button is enabled only when its text is non-empty, so passing null for both hides
            // both.
            _markButton.Enabled = !string.IsNullOrEmpty(markText);
            _markButton.Label.text = markText;

            _crossButton.Enabled = !string.IsNullOrEmpty(crossText);
            _crossButton.Label.text = crossText;
        }
    }
}
