/*
 * Narrows the survival top bar to the menu button alone: chat, toggle, teleport and store are
 * disabled, Ready fires once the menu background lays out, and DeadAreas holds only its rect.
 */
namespace Planet.View.Game.HUD.TopButtons
{
    using Planet.View.UIRootInheritor;
    using Uniject;
    using Uniject.Impl;

    internal class TutorialTopButtonsView : SurvivalTopButtonsView, ITutorialTopButtonsView
    {
        public TutorialTopButtonsView([Resource("Prefabs/View/Game/HUD/TopButtons", ScenePath = "UI Root/Game/HUD")] TestableGameObject obj, IUIRootInheritor uiRootInheritor) : base(obj, uiRootInheritor)
        {
        }

        protected override ReadyFlags AllReadyFlags
        {
            get
            {
                const ReadyFlags flags = ReadyFlags.Menu;
                return flags;
            }
        }
    }
}
