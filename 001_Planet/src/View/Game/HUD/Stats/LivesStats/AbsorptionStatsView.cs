/*
 * Absorption row anchored to the hotbar's top-left corner, one row above the first row. It is
 * enabled for positive values and disabled otherwise, and only positive values redraw the sprites.
 */
using Planet.Tools.Extensions;
using Planet.View.Game.HotbarView;
using Planet.View.Shared;
using Planet.View.Shared.OnScreenMessage;
using Uniject;
using Uniject.Impl;
using UnityEngine;
using Planet.Tools.NGUIExtensions;

namespace Planet.View.Game.HUD.Stats.LivesStats
{
    class AbsorptionStatsView : StatsViewBase, IAbsorptionStatsView
    {
        private int _lastValue;
        private readonly IHotbarView _hotbarView;
         
        public AbsorptionStatsView(
                [Resource("Prefabs/View/Game/HUD/Stats/AbsorptionStats", ScenePath = "UI Root/Game/HUD")] TestableGameObject obj,
                IHotbarView hotbarView) : base(obj, "absorption")
        {
            _hotbarView = hotbarView;
        }

        public override void SetScale(int freeSize)
        {
            base.SetScale(freeSize);
            // With a height of 20 and the 6-pixel gap, the row spans 26 to 46, the range
            // ArmorStatsView moves up from when absorption is active.
            Widget.SetUnifiedAnchor(_hotbarView.Widget.cachedTransform, new[] { 0, Widget.width, DistanceFromHotbar + Widget.height, DistanceFromHotbar + 2 * Widget.height }, NGUIExtensions.AnchorRelative.TopLeft);
        }

        public override void SetValue(int val)
        {
            // CurrentValue starts at 0, so a first SetValue(0) does not disable the row.
            if (val == CurrentValue)
            {
                return;
            }

            CurrentValue = val;
            _lastValue = val;
            var show = val > 0;

            if (!show || _lastValue != 0)
            {
                // Unlike the armor row, visibility here does not wait for Show.
                Enabled = show;
            }
            if (show)
            {
                base.SetValue(val);
            }
        }
    }
}
