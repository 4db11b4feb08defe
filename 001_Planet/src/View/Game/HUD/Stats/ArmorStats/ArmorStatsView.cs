/*
 * Armor row anchored to the hotbar's top-left corner. SetScale places it one row above the hotbar,
 * and SetVerticalOffset places it two rows up when absorption is shown. SetValue draws only
 * positive values, and it changes visibility only after Show has been called.
 */
using Planet.Tools.Extensions;
using Planet.View.Game.HotbarView;
using Planet.View.Shared;
using Planet.View.Shared.OnScreenMessage;
using Uniject;
using Uniject.Impl;
using UnityEngine;
using Planet.Tools.NGUIExtensions;

namespace Planet.View.Game.HUD.Stats.ArmorStats
{
    public class ArmorStatsView : StatsViewBase, IArmorStatsView
    {
        private int _lastValue;
        private readonly IHotbarView _hotbarView;
        private bool _show;

        public ArmorStatsView(
                [Resource("Prefabs/View/Game/HUD/Stats/ArmorStats", ScenePath = "UI Root/Game/HUD")] TestableGameObject obj,
                IHotbarView hotbarView) : base(obj, "armor")
        {
            _hotbarView = hotbarView;
        }

        public void SetVerticalOffset(bool isAbsorptionEnabled)
        {
            // For example, with a height of 20 and the 6-pixel gap, the row spans 46 to 66 with
            // absorption and 26 to 46 without. Absorption uses 26 to 46.
            int mult = isAbsorptionEnabled ? 2 : 1;
            Widget.SetUnifiedAnchor(_hotbarView.Widget.cachedTransform, new[] { 0, Widget.width, DistanceFromHotbar + mult * Widget.height, DistanceFromHotbar + (1 + mult) * Widget.height }, NGUIExtensions.AnchorRelative.TopLeft);
        }        
        
        public override void SetScale(int freeSize)
        {
            base.SetScale(freeSize);
            Widget.SetUnifiedAnchor(_hotbarView.Widget.cachedTransform, new[] { 0, Widget.width, DistanceFromHotbar + Widget.height, DistanceFromHotbar + 2 * Widget.height }, NGUIExtensions.AnchorRelative.TopLeft);
        }

        public override void SetValue(int val)
        {
            // CurrentValue starts at 0, so a first SetValue(0) returns here and leaves Enabled
            // untouched.
            if (val == CurrentValue)
            {
                return;
            }

            CurrentValue = val;
            _lastValue = val;
            var show = val > 0;

            if (!show || _lastValue != 0)
            {
                // Visibility follows whether the value is positive, but only between Show and
                // Close.
                if(_show)
                    Enabled = show;
            }
            // Zero or negative values leave the sprites as they were last drawn.
            if (show)
            {
                base.SetValue(val);
            }
        }

        public override void Close()
        {
            _show = false;
            base.Close();
        }
        public override void Show()
        {
            _show = true;
            base.Show();
        }
    }
}
