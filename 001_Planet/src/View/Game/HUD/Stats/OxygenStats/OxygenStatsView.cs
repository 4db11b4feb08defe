/*
 * Oxygen row anchored to the hotbar's top-right corner, one row up. It counts whole sprites from
 * the right instead of half units. The sprite just past the full ones shows the half image and is
 * hidden after 5 ticks if the value has not changed; the sprites further left are hidden.
 */
using Planet.Controller;
using Planet.Tools.Extensions;
using Planet.View.Game.HotbarView;
using Planet.View.Shared;
using Uniject;
using Uniject.Impl;
using UnityEngine;
using Planet.View.Shared.OnScreenMessage;
using Planet.Tools.NGUIExtensions;

namespace Planet.View.Game.HUD.Stats.OxygenStats
{
    public class OxygenStatsView : StatsViewBase, IOxygenStatsView
    {
        private readonly ITimeController _timeController;
        private readonly IHotbarView _hotbarView;
        private int _timerCounter;
        private int _lastIndex;

        public OxygenStatsView(
                [Resource("Prefabs/View/Game/HUD/Stats/OxygenStats", ScenePath = "UI Root/Game/HUD")] TestableGameObject obj,
                IHotbarView hotbarView,
                ITimeController timeController) : base(obj, "oxygen")
        {
            _hotbarView = hotbarView;
            _timeController = timeController;
        }

        public override void SetScale(int freeSize)
        {
            base.SetScale(freeSize);
            Widget.SetUnifiedAnchor(_hotbarView.Widget.cachedTransform, new[] { -Widget.width, 0, DistanceFromHotbar + Widget.height, DistanceFromHotbar + 2 * Widget.height }, NGUIExtensions.AnchorRelative.TopRight);
        }

        protected override void SetValue(int val, string fullName, string halfName, string emptyName)
        {
            // Clamped to 0 through the sprite count, one unit per sprite; CurrentValue stores the
            // clamped value.
            CurrentValue = val.Clamp(0, Sprites.Length);
            var i = Sprites.Length - 1;

            // Example with 10 sprites and a value of 7: sprites 9 to 3 are full and enabled,
            // sprite 2 shows the half image, and sprites 1 and 0 are disabled.
            for (; i > Sprites.Length - CurrentValue - 1; i--)
            {
                Sprites[i].spriteName = fullName;
                Sprites[i].enabled = true;
            }

            if (i >= 0)
            {
                _lastIndex = i;
                // A Tick handler is added each time a half sprite is set.
                _timeController.Tick += TimeControllerOnTick;
                Sprites[_lastIndex].spriteName = halfName;
                i--;
            }


            for (; i >= 0; i--)
            {
                Sprites[i].enabled = false;
            }
        }

        private void TimeControllerOnTick()
        {
            _timerCounter++;

            if (_timerCounter < 5)
            {
                return;
            }

            _timeController.Tick -= TimeControllerOnTick;

            // After 5 ticks the half sprite is hidden only if it still sits just past the full
            // ones for the current value, for example index 2 when the value is 7 of 10.
            if (_lastIndex == Sprites.Length - CurrentValue - 1)
            {
                Sprites[_lastIndex].enabled = false;
            }

            _timerCounter = 0;
        }
    }
}
