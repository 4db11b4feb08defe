/*
 * A drop-down item for chat button types with an extra notification sprite, which callers toggle
 * through ShowNotification.
 */
using Planet.Enums.View;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Shared.DropDown.DropDownItem
{
    internal class ChatButtonTypeDropDownItem : DropDownItem<ChatButtonType>, IChatButtonTypeDropDownItem
    {
        [Specify("Notification")] private UISprite _notification;

        public ChatButtonTypeDropDownItem([Resource("Prefabs/View/Shared/DropDown/DropDownItem")] TestableGameObject obj)
            : base(obj)
        {
        }

        public void ShowNotification(bool state)
        {
            _notification.enabled = state;
        }

        public override void Initialize(ITransform parent, ChatButtonType model, string name, string spriteName)
        {
            base.Initialize(parent, model, name, spriteName);
            // Runs after the base setup, so each Initialize leaves the notification hidden until
            // ShowNotification(true) is called.
            _notification.enabled = false;
        }
    }
}
