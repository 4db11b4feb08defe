/*
 * Menu variant that shows only Options and Respawn beside the always-wired Back and Quit. Because
 * RentChunk is absent, the base constructor also hides the chunk-list button.
 */
using Planet.Enums.View;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Game.GameMenu
{
    public class SurvivalGameMenuView : GameMenuView, ISurvivalGameMenuView
    {
        protected override GameMenuButtonType EnabledButtons
        {
            get
            {
                return GameMenuButtonType.Options |
                       GameMenuButtonType.Respawn;
            }
        }

        public SurvivalGameMenuView([Resource("Prefabs/View/Game/GameMenu", ScenePath = "UI Root/Game/Windows", DontCreateDuplicates = true)]TestableGameObject obj,
            IUIRootInheritor uiRoot)
            : base(obj, uiRoot)
        {
        }
    }
}
