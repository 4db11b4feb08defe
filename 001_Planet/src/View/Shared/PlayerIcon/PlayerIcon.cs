using System;
using System.Collections.Generic;
using Planet.Tools.Pool;
using Planet.View.Entity;
using Planet.View.Game.Shared;
using Uniject;
using Uniject.Impl;
using Uniject.Interface;
using UnityEngine;

namespace Planet.View.Shared.PlayerIcon
{
    /// <summary>
    /// A small player model in the UI (skin lists, options, the armor window): the model under
    /// the child "Model" wears the skin texture at the given offset, can turn and play its idle
    /// animation, and a tap on the icon raises Clicked.
    /// </summary>
    public class PlayerIcon : RuntimeInstantiatedItem, IPlayerIcon
    {
        private static readonly Color BlackenedColor = Color.black;

        [Specify("Model")]
        private PlayerBody _playerBody;

        private Color _color = Color.white;

        public PlayerIcon(TestableGameObject obj)
            : base(obj)
        {
            UIEventListener.Get(((UnityGameObject)obj).obj).onClick += OnClick;
        }

        public event Action Clicked;

        /// <summary>
        /// A blackened icon (a skin not yet owned) shows only its outline colour.
        /// </summary>
        public bool Blackened
        {
            set { ApplyColor(value ? BlackenedColor : _color); }
        }

        protected PlayerBody PlayerBody
        {
            get { return _playerBody; }
        }

        public void EnablePlayerRenderer(bool state)
        {
            _playerBody.BodyRenderer.enabled = state;
        }

        public void Initialize(Texture2D texture, Vector2 textureOffset)
        {
            SetSkin(texture, textureOffset);
            Enabled = true;
        }

        public void OnGetFromPool()
        {
            Enabled = true;
        }

        public void OnPutToPool()
        {
            Clicked = null;
            Enabled = false;
        }

        public override IList<IReleasable> Release()
        {
            Clicked = null;
            return base.Release();
        }

        /// <summary>
        /// Turns the model about its vertical axis by angle degrees.
        /// </summary>
        public void Rotate(float angle)
        {
            _playerBody.Obj.Transform.Rotate(new Vector3(0f, -angle, 0f));
        }

        public void SetAnimationState(bool state)
        {
            _playerBody.Animator.enabled = state;
        }

        public void SetColor(Color color)
        {
            _color = color;
            ApplyColor(color);
        }

        public void SetSkin(Texture2D texture, Vector2 textureOffset)
        {
            var material = _playerBody.BodyRenderer.material;
            material.mainTexture = texture;
            material.mainTextureOffset = textureOffset;
        }

        protected Vector3 GetLocalScale()
        {
            return Obj.Transform.LocalScale;
        }

        private void ApplyColor(Color color)
        {
            _playerBody.BodyRenderer.material.color = color;
        }

        private void OnClick(GameObject go)
        {
            var handler = Clicked;
            if (handler != null)
            {
                handler();
            }
        }
    }
}
