/*
 * Status effects widget that wraps the game object of its Items panel in a UnityTransform and
 * exposes it as ItemsTransform.
 */
using Uniject;
using Uniject.Impl;

namespace Planet.View.Game.HUD.StatusEffects
{
    class StatusEffectsView : WidgetView, IStatusEffectsView
    {
        [Specify("Items")]
        private UIPanel _items;

        public StatusEffectsView(
                    [Resource("Prefabs/View/Game/HUD/StatusEffects", ScenePath = "UI Root/Game/HUD")] TestableGameObject obj)
                    : base(obj)
        {
            ItemsTransform = new UnityTransform(_items.gameObject);
        }

        public UnityTransform ItemsTransform { get; private set; }
    }
}
