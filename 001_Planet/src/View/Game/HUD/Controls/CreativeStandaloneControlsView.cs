/*
 * Standalone HUD controls for creative mode that show the fly indicator and switch between its two
 * child icons to match fly mode.
 */
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Game.HUD.Controls
{
    public class CreativeStandaloneControlsView : StandaloneControlsView, ICreativeStandaloneControlsView
    {
        public CreativeStandaloneControlsView(
            [Resource ("Prefabs/View/Game/HUD/StandaloneControls", ScenePath = "UI Root/Game", DontCreateDuplicates = true)] TestableGameObject obj,
            IUIRootInheritor uiRootInheritor)
            : base(obj, uiRootInheritor)
        {
            FlyIndicator.SetActive(true);
        }

        public bool IsFlyMode { get; set; }

        /// <summary>
        /// Records the mode and shows the IconActive child when flying and the Icon child
        /// otherwise. Both children must exist under the indicator, because FindChild returns null
        /// for a missing child.
        /// </summary>
        public void SetFlyIndicatorActive(bool value)
        {
            IsFlyMode = value;
            var active = FlyIndicator.transform.FindChild("IconActive").gameObject;
            var inactive = FlyIndicator.transform.FindChild("Icon").gameObject;
            active.SetActive(value);
            inactive.SetActive(!value);
        }
    }
}
