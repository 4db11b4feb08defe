using Planet.Tools.Extensions;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Game.Toolbox.CraftWindow.Components
{
    /// <summary>
    /// The area under the craft button that describes the chosen recipe. Its local position is its
    /// top left corner.
    /// </summary>
    public class CraftDescriptionSection : TestableComponent
    {
        [Specify]
        private UISprite _background;

        [Specify("Label")]
        private UILabel _label;

        public CraftDescriptionSection(TestableGameObject obj) : base(obj)
        {
        }

        public string Text
        {
            get { return _label.text; }
            set { _label.text = value; }
        }

        /// <summary>
        /// Sizes the section and its text to size and puts its top left corner at position.
        /// </summary>
        public void Initialize(Vector3 size, Vector2 position)
        {
            _background.width = Mathf.FloorToInt(size.x);
            _background.height = Mathf.FloorToInt(size.y);
            _label.width = _background.width;
            _label.height = _background.height;
            this.SetLocalPosition(new Vector3(position.x, position.y, 0f));
        }
    }
}
