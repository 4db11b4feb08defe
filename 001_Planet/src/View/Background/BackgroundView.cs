/*
 * Builds the main-menu background view, which anchors its sprite to the UI root, sits pushed back
 * along the z axis, and fades an overlay sprite between fully transparent and partly opaque white.
 * Show loads the background texture from Resources only when none is assigned, and Close clears
 * it, so each Show after a Close loads it again. The fade target colour `_fadeTo` is shared state
 * whose alpha is rewritten on every SetFadeSpriteState call.
 */
using Ninject;
using Planet.View.UIRootInheritor;
using UnityEngine;
using Uniject;
using Uniject.Impl;
using Uniject.Interface;

namespace Planet.View.Background
{
    public class BackgroundView : View, IBackgroundView
    {
        private const string TexturePath = "Atlases/MainMenu/MainMenu";

        [Specify("FadingSprite")]
        private TweenColor  _fadingSprite;
        [Specify]
        private UISprite    _background;

        private readonly Color _fadeFrom = new Color(1, 1, 1, 0);
        /// <summary>
        /// Not readonly because SetFadeSpriteState overwrites its alpha on each call.
        /// </summary>
        private          Color _fadeTo   = new Color(1, 1, 1, 0.4f);

        public BackgroundView([Resource("Prefabs/View/MainMenu/Background", ScenePath = "UI Root/MainMenu")] TestableGameObject obj,
            IUIRootInheritor uiRootInheritor)
            : base(obj) {
            // This relies on the Specify fields already being set once base(obj) returns.
            _background.SetAnchor(uiRootInheritor.Transform);
            obj.Transform.LocalPosition = Vector3.forward * 201.0f;
            // Starts a fade-out so the overlay begins transparent.
            SetFadeSpriteState(false);
        }

        /// <summary>
        /// With state true and alpha 0.4 the tween runs from alpha 0 to 0.4; with false it runs
        /// from `alpha` down to 0.
        /// </summary>
        public void SetFadeSpriteState(bool state, float alpha = 0.4f) {
            _fadeTo.a = alpha;
            if (state) {
                _fadingSprite.to   = _fadeTo;
                _fadingSprite.from = _fadeFrom;
            }
            else {
                _fadingSprite.to   = _fadeFrom;
                _fadingSprite.from = _fadeTo;
            }
            // Resetting before Play restarts the tween from its new `from` value even if a
            // previous fade is still running.
            _fadingSprite.ResetToBeginning();
            _fadingSprite.Play(true);
        }

        public void Show(bool fadeState) {
            if (_background.material.mainTexture == null)
                _background.material.mainTexture = Resources.Load<Texture2D>(TexturePath);
            Show();
            SetFadeSpriteState(fadeState);
        }

        public override void Close() {
            base.Close();
            _background.material.mainTexture = null;
        }
    }
}
