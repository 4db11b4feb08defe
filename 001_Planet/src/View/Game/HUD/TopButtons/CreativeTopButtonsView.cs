/*
 * Configures the top button bar with chat, toggle-chat, teleport, store and menu buttons, so Ready
 * waits until all five backgrounds lay out and DeadAreas then holds six rects.
 */
namespace Planet.View.Game.HUD.TopButtons
{
    using Planet.View.UIRootInheritor;
    using Uniject;
    using Uniject.Impl;

    internal class CreativeTopButtonsView : TopButtonsView, ICreativeTopButtonsView
    {
        public CreativeTopButtonsView([Resource("Prefabs/View/Game/HUD/TopButtons", ScenePath = "UI Root/Game/HUD")] TestableGameObject obj, IUIRootInheritor uiRootInheritor) : base(obj, uiRootInheritor)
        {
        }

        protected override ReadyFlags AllReadyFlags
        {
            get
            {
                const ReadyFlags flags = ReadyFlags.Chat | ReadyFlags.Toggle | ReadyFlags.Teleport | ReadyFlags.Store | ReadyFlags.Menu;
                return flags;
            }
        }
    }
}
