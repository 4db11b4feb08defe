using Planet.View.Game.Shared;
using UnityEngine;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Shared.Outline
{
    /// <summary>
    /// A blinking frame drawn around a part of the screen the player should look at (the tutorial
    /// marks the buttons and slots its goals need). SetAnchor hangs it on its target and stretches
    /// it over the target; it blinks for as long as it is out of its pool.
    /// </summary>
    internal class OutlineView : RuntimeInstantiatedItem, IOutlineView
    {
        private const float BlinkDuration = 0.5f;

        [Specify]
        private UISprite _sprite;
        [Specify]
        private TweenColor _blink;

        public OutlineView([Resource("Prefabs/View/Shared/Outline", ScenePath = "UI Root/Shared")] TestableGameObject obj)
            : base(obj)
        {
            _blink.from = Color.white;
            _blink.to = new Color(1f, 1f, 1f, 0f);
            _blink.style = UITweener.Style.PingPong;
            _blink.duration = BlinkDuration;
        }

        /// <summary>
        /// The frame goes under the target, covers its edges and draws above it.
        /// </summary>
        public void SetAnchor(ITransform transform)
        {
            Initialize(transform, "Outline");
            Obj.Transform.LocalPosition = Vector3.zero;
            _sprite.SetAnchor(transform.Transform);
            var targetWidget = transform.Transform.GetComponent<UIWidget>();
            if (targetWidget != null)
            {
                _sprite.depth = targetWidget.depth + 1;
            }
        }

        public void OnGetFromPool()
        {
            Obj.SetActive(true);
            _blink.ResetToBeginning();
            _blink.enabled = true;
        }

        public void OnPutToPool()
        {
            _blink.enabled = false;
            _sprite.color = Color.white;
            _sprite.SetAnchor((Transform)null);
            Obj.SetActive(false);
        }
    }
}
