/*
 * Wraps one renderer of an armor piece so that its shader, tint color and region of the armor
 * atlas texture can be set separately for each piece.
 */
namespace Planet.View.Game.Toolbox.ArmorWindow.Components {
    using System;
    using static Model.Map.Item.Data.ArmorMaterial;
    using UnityEngine;
    using Uniject;
    using Uniject.Impl;

    public class ArmorModel : TestableComponent {

        [Specify]
        private Renderer _renderer;

        public ArmorModel(TestableGameObject obj) : base(obj) {
            // The renderer gets a new Material built from its current one, so the shader, offset
            // and color changes below act on this piece's own material.
            _renderer.material = new Material(_renderer.material);
        }

        public Shader Shader {
            get { return _renderer.material.shader; }
            set { _renderer.material.shader = value; }
        }

        /// <summary>
        /// Scale is always the full rect size, and each material moves the offset by half the rect
        /// in x, y or both. E.g. rect xMin 0.2, yMin 0.6, size 0.4x0.4: Leather (0.2, 0.6), Iron
        /// (0.4, 0.6), Gold (0.2, 0.4), Diamond (0.4, 0.4).
        /// </summary>
        public void SetMaterial(ArmorMaterialType type, Rect textureRect) {
            _renderer.material.mainTextureScale = new Vector2(textureRect.width, textureRect.height);

            switch (type) {
                case ArmorMaterialType.Leather:
                    _renderer.material.mainTextureOffset = new Vector2(textureRect.xMin, textureRect.yMin);
                    break;

                case ArmorMaterialType.Iron:
                    _renderer.material.mainTextureOffset = new Vector2(textureRect.xMin + textureRect.width * 0.5f, textureRect.yMin);
                    break;

                case ArmorMaterialType.Gold:
                    _renderer.material.mainTextureOffset = new Vector2(textureRect.xMin, textureRect.yMin - textureRect.height * 0.5f);
                    break;

                case ArmorMaterialType.Diamond:
                    _renderer.material.mainTextureOffset = new Vector2(textureRect.xMin + textureRect.width * 0.5f, textureRect.yMin - textureRect.height * 0.5f);
                    break;

                default:
                    // Any other material value is rejected rather than leaving the previous offset
                    // in place.
                    throw new ArgumentOutOfRangeException("type");
            }
        }

        public void SetColor(Color color) {
            _renderer.material.color = color;
        }
    }
}
