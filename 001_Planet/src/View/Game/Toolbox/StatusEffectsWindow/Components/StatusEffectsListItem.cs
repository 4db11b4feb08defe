/*
 * One row of the status effect list, loaded from its prefab. Update lets the base apply the
 * effect, then writes the effect's display name and time text into the two labels.
 */
using Planet.Model.StatusEffects;
using Planet.View.Game.Shared;
using Planet.View.Shared.StatusEffectItem;
using Uniject;
using Uniject.Impl;
using Uniject.Interface;

namespace Planet.View.Game.Toolbox.StatusEffectsWindow.Components
{
    internal class StatusEffectsListItem : StatusEffectItemBase, IStatusEffectsListItem, IRuntimeInstantiatedItem
    {
        [Specify]
        private UISprite _background;

        [Specify("StatusEffectName")]
        private UILabel _name;

        [Specify("StatusEffectTimer")]
        private UILabel _timer;

        public StatusEffectsListItem([Resource("Prefabs/View/Game/Toolbox/StatusEffect/StatusEffectsListItem")] TestableGameObject obj) : base(obj)
        {
        }

        [Specify("Icon")]
        protected override UISprite Icon { get; set; }
        
        /// <summary>
        /// The row height comes from the background sprite, not from the labels.
        /// </summary>
        public override float Height
        {
            get { return _background.height; }
        }

        public override void Update(StatusEffect effect)
        {
            base.Update(effect);
            _name.text = effect.DisplayName;
            _timer.text = effect.Time;
        }
    }
}
