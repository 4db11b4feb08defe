/*
 * Uses the same five top buttons as the creative variant (chat, toggle-chat, teleport, store,
 * menu); Ready waits for each background's layout, after which DeadAreas holds six rects.
 */
namespace Planet.View.Game.HUD.TopButtons
{
    using Planet.View.UIRootInheritor;
    using Uniject;
    using Uniject.Impl;

    internal class SurvivalTopButtonsView : TopButtonsView, ISurvivalTopButtonsView
    {
        public SurvivalTopButtonsView([Resource("Prefabs/View/Game/HUD/TopButtons", ScenePath = "UI Root/Game/HUD")] TestableGameObject obj, IUIRootInheritor uiRootInheritor) : base(obj, uiRootInheritor)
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
