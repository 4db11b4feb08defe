/*
 * One chat bubble in a friendship chat list. The bound value is a bool that marks the message as
 * the user's own, and it sets both the bubble colour and the spacing. Width and height are derived
 * from the label size plus the background anchor padding. A static flag records the owner of the
 * last laid-out bubble, so that a change of sender adds a small extra gap above the bubble.
 */
using Planet.Enums;
using Planet.Enums.View;
using Planet.Tools;
using Planet.View.Game.Shared.ListItem;
using UnityEngine;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Friendship.FriendshipChatItem
{
    internal class FriendshipChatItem : ListItem, IFriendshipChatItem
    {
        /// <summary>
        /// Static, so one value is shared by every chat item and persists across lists and chats;
        /// it starts false.
        /// </summary>
        private static bool _isMine;

        public FriendshipChatItem([Resource("Prefabs/View/Friendship/FriendshipChatItem")] TestableGameObject obj,
            [Resource("Fonts/TTF/Arial")] Font unityFont, [Resource("Fonts/MolotFont")] UIFont nguiFont) :
                base(obj, unityFont, nguiFont) {}

        [Specify("Background")]
        protected override UIWidget Background { get; set; }

        [Specify("Background")]
        protected override UIDragScrollView UIDragScrollView { get; set; }

        public int Offset { get; private set; }

        /// <summary>
        /// Horizontal padding from both background anchors plus the label width, e.g. left -10,
        /// right 10, label 300 gives 320.
        /// </summary>
        public int Width => UnityEngine.MathU.Abs(Background.leftAnchor.absolute) + Background.rightAnchor.absolute + Label.width;

        /// <summary>
        /// Printed label height plus top and bottom padding, e.g. 40 + 8 + |-8| = 56.
        /// </summary>
        public override int Height => (int)(Label.printedSize.y + Background.topAnchor.absolute + UnityEngine.MathU.Abs(Background.bottomAnchor.absolute));

        public override void Initialize(ITransform parent, string name, string text, object value, FontType fontType, UIScrollView uiScrollView,
            int itemsWidth = int.MinValue)
        {
            // The bool value picks one of two colours, one for own messages and one for others; a
            // null or non-bool value throws on unboxing.
            Background.GetComponent<UISprite>().color = (bool)value ? new Color(125f / 255, 163f / 255, 201f / 255) : new Color(205f / 255, 217f / 255, 225f / 255);

            // Clearing Offset stops a reused item from keeping the margin of an earlier message.
            Offset = 0;

            base.Initialize(parent, name, text, value, fontType, uiScrollView, itemsWidth);
        }

        public override void SetWidth(int itemsWidth)
        {
            // Removes the anchor padding first, then gives the label 90%: 500 with left -10 and
            // right 10 becomes 480, and the label is 432 wide.
            itemsWidth = itemsWidth - (UnityEngine.MathU.Abs(Background.leftAnchor.absolute) + Background.rightAnchor.absolute);

            Label.width = (int)(itemsWidth * 0.9f);
        }

        protected override int GetVerticalOffset(IListItem lastItem)
        {
            var verticalOffset = base.GetVerticalOffset(lastItem);

            var isMine = GetValue<bool>();
            // A margin is added only when the sender differs from the previous bubble's: own, own,
            // other gives the gap on the third only, and the first own message also gets it
            // because the flag starts false.
            if (isMine != _isMine)
            {
                _isMine = isMine;
                Offset = Tools.Tools.SmallMargin;
                verticalOffset += Offset;
            }

            return verticalOffset;
        }
    }
}
