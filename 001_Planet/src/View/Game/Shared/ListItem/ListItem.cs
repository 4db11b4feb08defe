/*
 * A poolable list row created from a prefab, with a text label, a click button and an arbitrary
 * value object attached. Callers run Initialize to parent, size, label and bind the row to a
 * scroll view, then stack rows with SetAfter or SetBefore. Both place this row's local y half the
 * sum of the two rows' heights away from a neighbour. Button clicks are re-raised through Clicked
 * with the item itself. Pool hooks toggle Enabled, and returning a row to the pool drops its
 * subscribers.
 */
using Planet.Enums.View;
using UnityEngine;

namespace Planet.View.Game.Shared.ListItem
{
    using Planet.Tools.Pool;
    using System;
    using Uniject;
    using Uniject.Impl;
    using Planet.Tools.Extensions;
    using Planet.Tools.NGUIExtensions;

    public class ListItem : RuntimeInstantiatedItem, IListItem
    {
        protected readonly UIFont NGUIFont;
        protected readonly Font UnityFont;

        /// <summary>
        /// Untyped payload set by Initialize or SetValue and read back through GetValue.
        /// </summary>
        private object _value;

        public ListItem(
            [Resource("Prefabs/View/Shared/ListItem")] TestableGameObject obj,
            [Resource("Fonts/TTF/Arial")] Font unityFont,
            [Resource("Fonts/MolotFont")] UIFont nguiFont
            )
            : base(obj)
        {
            UnityFont = unityFont;
            NGUIFont = nguiFont;

            ((UnityGameObject)obj).obj.transform.ChangeLabelFont();

            // This subscription lasts for the item's whole lifetime; OnPutToPool clears only the
            // external Clicked subscribers, not this one.
            Button.Clicked += ButtonOnClicked;
        }

        public event Action<IListItem> Clicked;

        public virtual int Height
        {
            get { return Background.height; }
        }

        [Specify]
        protected virtual UIWidget Background { get; set; }

        [Specify]
        protected virtual UIButtonAdv Button { get; set; }

        [Specify("Label")]
        protected virtual UILabel Label { get; set; }

        [Specify]
        protected virtual UIDragScrollView UIDragScrollView { get; set; }

        public T GetValue<T>()
        {
            // A null or mismatched value yields default(T) instead of throwing; for example,
            // GetValue<int> on a string value returns 0.
            return _value is T ? (T) _value : default(T);
        }

        public virtual void Initialize(
            ITransform parent,
            string name,
            string text,
            object value,
            FontType fontType,
            UIScrollView uiScrollView,
            int itemsWidth = int.MinValue)
        {
            Initialize(parent, name);

            // The int.MinValue default falls into SetWidth's non-positive guard, so the prefab's
            // width is kept.
            SetWidth(itemsWidth);

            Label.text = text;

            _value = value;

            SetFontType(fontType);

            UIDragScrollView.scrollView = uiScrollView;
        }

        public virtual void SetAfter(IListItem lastItem)
        {
            var verticalOffset = GetVerticalOffset(lastItem);

            // With no previous row, GetVerticalOffset has already returned 0, and the row keeps
            // its current position.
            if (lastItem == null)
                return;

            var status = this.GetLocalPosition();
            var cell = lastItem.GetLocalPosition();
            var y = cell.y;
            // Example: heights 40 and 60 give an offset of 50; a neighbour at y = 0 puts this row
            // at y = -50, below it.
            status.y = y - verticalOffset;
            this.SetLocalPosition(status);
        }

        public virtual void SetBefore(IListItem lastItem)
        {
            var verticalOffset = GetVerticalOffset(lastItem);

            var status = this.GetLocalPosition();
            var cell = lastItem.GetLocalPosition();
            var y = cell.y;
            // Mirror of SetAfter: the row is placed above the neighbour, at its y plus the offset.
            status.y = y + verticalOffset;
            this.SetLocalPosition(status);
        }

        public void SetValue(object value)
        {
            _value = value;
        }

        public virtual void SetWidth(int itemsWidth)
        {
            if (itemsWidth <= 0)
                return;

            Background.width = itemsWidth;
            // Keeps the click collider matching the resized background.
            Background.ResizeCollider();
        }

        public void OnGetFromPool()
        {
            Enabled = true;
        }

        public virtual void OnPutToPool()
        {
            Enabled = false;

            // Dropping subscribers keeps a reused row from notifying listeners from its previous
            // use.
            Clicked = null;
        }

        protected virtual void ButtonOnClicked()
        {
            OnClicked(this);
        }

        protected virtual int GetVerticalOffset(IListItem lastItem)
        {
            if (lastItem == null)
                return 0;

            // The int cast truncates; for example, heights 41 and 60 give 50.5, which becomes 50.
            return (int)((Height + lastItem.Height) * 0.5f);
        }

        protected virtual void OnClicked(IListItem item)
        {
            if (Clicked != null)
                Clicked(item);
        }

        protected virtual void SetFontType(FontType type)
        {
            switch (type)
            {
                case FontType.Unity:
                    Label.ambigiousFont = UnityFont;
                    break;
                case FontType.NGUI:
                    Label.ambigiousFont = NGUIFont;
                    break;
                default:
                    // Any FontType other than Unity or NGUI is rejected.
                    throw new ArgumentOutOfRangeException("type");
            }
        }
    }
}
