/*
 * Lives row drawn with the "life" sprites and the "LivesStats" animation. It is anchored to the
 * hotbar's top-left corner at the first row, from DistanceFromHotbar up to one row height above
 * that.
 */
using Planet.Controller;
using Planet.Tools.Extensions;
using Planet.View.Game.HotbarView;
using Planet.View.Shared;
using Uniject;
using Uniject.Impl;
using Planet.View.Shared.OnScreenMessage;
using Planet.Tools.NGUIExtensions;

namespace Planet.View.Game.HUD.Stats.LivesStats
{
    class LivesStatsView : PoisonableStats, ILivesStatsView
    {
        private readonly IHotbarView _hotbarView;

        public LivesStatsView(
                [Resource("Prefabs/View/Game/HUD/Stats/LivesStats", ScenePath = "UI Root/Game/HUD")] TestableGameObject obj,
                IHotbarView hotbarView) : base(obj, "life")
        {
            _hotbarView = hotbarView;
            AnimatingName = "LivesStats";
        }

        public override void SetScale(int freeSize)
        {
            base.SetScale(freeSize);
            Widget.SetUnifiedAnchor(_hotbarView.Widget.cachedTransform, new[] { 0, Widget.width, DistanceFromHotbar, DistanceFromHotbar + Widget.height }, NGUIExtensions.AnchorRelative.TopLeft);
        }
    }
}
