using Planet.Model.StatusEffects;
using UnityEngine;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Shared.StatusEffectItem
{
    /// <summary>
    /// The HUD's icon of one status effect. StartBlinking makes
    /// it blink while the effect runs out; it stops when the item goes back to its pool or shows
    /// a new state of the effect.
    /// </summary>
    internal class StatusEffectItem : StatusEffectItemBase, IStatusEffectItem
    {
        private const float BlinkDuration = 0.5f;

        [Specify]
        private UISprite _background;
        [Specify]
        private TweenColor _blink;

        private bool _blinking;

        public StatusEffectItem([Resource("Prefabs/View/Game/HUD/StatusEffect")] TestableGameObject obj)
            : base(obj)
        {
            _blink.from = Color.white;
            _blink.to = new Color(1f, 1f, 1f, 0.2f);
            _blink.style = UITweener.Style.PingPong;
            _blink.duration = BlinkDuration;
            _blink.enabled = false;
        }

        [Specify("Icon")]
        protected override UISprite Icon { get; set; }

        public override float Height
        {
            get { return _background.height; }
        }

        public int Width
        {
            get { return _background.width; }
        }

        /// <summary>
        /// A repeated call keeps the blinking going without starting it over.
        /// </summary>
        public void StartBlinking()
        {
            if (_blinking)
            {
                return;
            }

            _blinking = true;
            _blink.ResetToBeginning();
            _blink.enabled = true;
        }

        /// <summary>
        /// A new state of the effect (renewed, say) shows steady again.
        /// </summary>
        public override void Update(StatusEffect statusEffect)
        {
            if (Model == null || statusEffect.StartActivateTime != Model.StartActivateTime)
            {
                StopBlinking();
            }

            base.Update(statusEffect);
        }

        public override void OnPutToPool()
        {
            StopBlinking();
            base.OnPutToPool();
        }

        private void StopBlinking()
        {
            _blinking = false;
            _blink.enabled = false;
            _background.color = Color.white;
        }
    }
}
