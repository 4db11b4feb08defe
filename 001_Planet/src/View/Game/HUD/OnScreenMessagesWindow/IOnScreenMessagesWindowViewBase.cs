/*
 * Internal on-screen message window. Both Add overloads return an IOnScreenMessage, one taking an
 * explicit Color, and both default to MessageSpriteType.None. ToggleState is settable alongside
 * SetToggleState.
 */
using Planet.Enums;
using Planet.View.Shared.OnScreenMessage;
using UnityEngine;

namespace Planet.View.Game.HUD.OnScreenMessagesWindow
{
    internal interface IOnScreenMessagesWindowViewBase : IWidgetView
    {
        IOnScreenMessage Add(string mainMessage, string message, Color color,
            MessageSpriteType messageSpriteType = MessageSpriteType.None);

        IOnScreenMessage Add(string mainMessage, string message,
            MessageSpriteType messageSpriteType = MessageSpriteType.None);

        void SetToggleState();
        bool ToggleState { get; set; }
    }
}
