/*
 * A dialog window under the survival UI that differs from the base dialog only in the anchors it
 * reports for offsetting.
 */
using System.Collections.Generic;
using Planet.Ads;
using Planet.Tools.NGUIExtensions;
using Planet.View.Shared.Windows.DialogWindow;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Game.Survival
{
    public class DieWindowView : DialogWindowView, IDieWindowView
    {
        public DieWindowView(
            [Resource(
                "Prefabs/View/Shared/Windows/DieWindow", ScenePath = "UI Root/Game/Survival"
                )] TestableGameObject obj, IUIRootInheritor uiRoot
            ) : base(obj, uiRoot)
        {
        }

        /// <summary>
        /// Ignores offsetDirection and always returns one entry, built from BlockingCollider with
        /// the flag true.
        /// </summary>
        protected override List<OriginalAnchor> GetOriginalAnchors(AdsManager.OffsetDirection offsetDirection)
        {
            var originalDialogWindowAnchors = new List<OriginalAnchor>();

            originalDialogWindowAnchors.Add(new OriginalAnchor(BlockingCollider, true));

            return originalDialogWindowAnchors;
        }
    }
}
