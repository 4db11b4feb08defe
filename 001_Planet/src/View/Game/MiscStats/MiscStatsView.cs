using Planet.View.Game.HUD;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Game.MiscStats
{
    /// <summary>
    ///     Misc stats view implementation.
    /// </summary>
    internal class MiscStatsView : WidgetView, IMiscStatsView
    {
        /// <summary>
        ///     Items widget view object.
        /// </summary>
        [Specify("Items")]
        private UIPanel _items;

        /// <summary>
        ///     Constructor for misc stats view.
        /// </summary>
        /// <param name="obj">Test game object.</param>
        public MiscStatsView([Resource("Prefabs/View/Game/HUD/MiscStats", ScenePath = "UI Root/Game/HUD")] TestableGameObject obj) : base(obj)
        {
            // The panel keeps its prefab anchoring; the base class is told not to reset it.
            SetAnchorNull = false;
            // Cell prefabs are parented under the Items panel, so it must be bound before this
            // line runs.
            ItemsTransform = new UnityTransform(_items.gameObject);
        }

        /// <summary>
        ///     Transform for cell prefabs.
        /// </summary>
        public ITransform ItemsTransform { get; private set; }
    }
}
