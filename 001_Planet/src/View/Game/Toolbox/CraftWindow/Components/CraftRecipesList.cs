using Planet.Tools.Extensions;
using Planet.Tools.Map;
using Planet.Tools.NGUIExtensions;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Game.Toolbox.CraftWindow.Components
{
    /// <summary>
    /// The scrollable list of recipes in the craft window. The list items are created under
    /// Items; the list sits right of the craft button, with its scroll bar on its right edge.
    /// </summary>
    public class CraftRecipesList : TestableComponent
    {
        [Specify("ScrollView")]
        private UIPanel _panel;

        [Specify("ScrollView")]
        private UIScrollViewAdv _scrollView;

        [Specify("ScrollView/Items")]
        private GameObject _items;

        [Specify("ScrollBar")]
        private UIScrollBar _scrollBar;

        [Specify("ScrollBar")]
        private UISprite _scrollBarBackground;

        public CraftRecipesList(TestableGameObject obj) : base(obj)
        {
            Items = new UnityTransform(_items);
        }

        /// <summary>
        /// The parent of the list items.
        /// </summary>
        public ITransform Items { get; private set; }

        public UIScrollView UIScrollView
        {
            get { return _scrollView; }
        }

        /// <summary>
        /// Width and height of the scroll bar.
        /// </summary>
        public Vector2 ScrollBarScale
        {
            get { return new Vector2(_scrollBarBackground.width, _scrollBarBackground.height); }
        }

        /// <summary>
        /// Scrolls back to the first item and stops any motion.
        /// </summary>
        public void ResetDraggablePanel()
        {
            _scrollView.ResetPosition();
            _scrollView.StopScroll();
        }

        /// <summary>
        /// Sizes the visible area to size (width X, height Z) and places its top left corner a
        /// small margin right of position, the craft button's top right corner; the scroll bar
        /// follows on the right.
        /// </summary>
        public void Initialize(Vector2i size, Vector2 position)
        {
            var left = position.x + Tools.Tools.SmallMargin;
            this.SetLocalPosition(new Vector3(left, position.y, 0f));
            _panel.baseClipRegion = new Vector4(size.X * 0.5f, -size.Z * 0.5f, size.X, size.Z);
            _scrollBarBackground.height = size.Z;
            _scrollBar.transform.localPosition = new Vector3(size.X + Tools.Tools.SmallMargin + _scrollBarBackground.width * 0.5f, -size.Z * 0.5f, 0f);
            ResetDraggablePanel();
        }
    }
}
