/*
 * Menu variant that enables only Back. Back is not one of the five flag-driven buttons, so all
 * five are disabled and, lacking RentChunk, the chunk-list button is hidden.
 */
using Planet.Enums.View;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Game.GameMenu
{
    public class TutorialGameMenuView : SurvivalGameMenuView, ITutorialGameMenuView
    {
        protected override GameMenuButtonType EnabledButtons
        {
            get
            {
                return GameMenuButtonType.Back;
            }
        }

        public TutorialGameMenuView([Resource("Prefabs/View/Game/GameMenu", ScenePath = "UI Root/Game/Windows", DontCreateDuplicates = true)]TestableGameObject obj, IUIRootInheritor uiRoot)
            : base(obj, uiRoot)
        {
        }
    }
}
