/*
 * Hunger row anchored to the hotbar's top-right corner, extending left by its own width. It
 * overrides the base fill so that it fills from the rightmost sprite toward the left. Sprites use
 * the "eat" prefix and the "HungerStats" animation.
 */
using Planet.Tools.Extensions;
using Planet.View.Game.HotbarView;
using Planet.View.Shared;
using Planet.View.Shared.OnScreenMessage;
using Uniject;
using Uniject.Impl;
using UnityEngine;
using Planet.Tools.NGUIExtensions;

namespace Planet.View.Game.HUD.Stats.HungerStats
{
    public class HungerStatsView : PoisonableStats, IHungerStatsView
    {
        private readonly IHotbarView _hotbarView;
                
        public HungerStatsView(
                [Resource("Prefabs/View/Game/HUD/Stats/HungerStats", ScenePath = "UI Root/Game/HUD")] TestableGameObject obj,
                IHotbarView hotbarView) : base(obj, "eat")
        {
            _hotbarView = hotbarView;
            AnimatingName = "HungerStats";
        }

        public override void SetScale(int freeSize)
        {
            base.SetScale(freeSize);
            Widget.SetUnifiedAnchor(_hotbarView.Widget.cachedTransform, new[] { -Widget.width, 0, DistanceFromHotbar, DistanceFromHotbar + Widget.height }, NGUIExtensions.AnchorRelative.TopRight);
        }

        protected override void SetValue(int val, string fullName, string halfName, string emptyName)
        {
            // CurrentValue keeps the unclamped value; only the drawing uses the clamped one.
            CurrentValue = val;
            val = val.Clamp(0, Sprites.Length * 2);

            // Example with 10 sprites and a value of 7: the loop runs while i > 10 - 3 - 1 = 6, so
            // sprites 9, 8 and 7 are full. Because 7 is odd, sprite 6 gets the half sprite, and
            // sprites 5 to 0 are empty.
            var i = Sprites.Length - 1;

            for (; i > Sprites.Length - (val >> 1) - 1; i--)
            {
                Sprites[i].spriteName = fullName;
            }

            if (val%2 != 0)
            {
                Sprites[i--].spriteName = halfName;
            }

            for (; i >= 0; i--)
            {
                Sprites[i].spriteName = emptyName;
            }
        }
    }
}
