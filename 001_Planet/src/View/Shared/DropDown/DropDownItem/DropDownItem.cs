/*
 * Abstract pooled row for the drop-down, holding a background, an icon, a name label and a
 * selection marker. A click anywhere on the background raises Clicked with the bound Model.
 * Initialize names the object after model.ToString() and fills in the label and sprite; the
 * three-argument overload reuses the name as the sprite name. Selected maps to the selection
 * sprite's visibility, and Release runs the pool-return step before the base release.
 */
using Planet.View.Game.Shared;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Shared.DropDown.DropDownItem
{
    internal abstract class DropDownItem<T> : RuntimeInstantiatedItem, IDropDownItem<T>
    {
        [Specify]
        private UISprite _background;

        [Specify("Icon")]
        private UISprite _icon;

        [Specify("NameLabel")]
        private UILabel _nameLabel;

        [Specify("Selection")]
        private UISprite _selection;

        protected DropDownItem([Resource("Prefabs/View/Shared/DropDown/DropDownItem")] TestableGameObject obj) : base(obj)
        {
            // The listener sits on the background object, so the whole row is clickable; the
            // clicked object argument is ignored.
            UIEventListener.Get(_background.gameObject).onClick += go => OnClick();
            ((UnityGameObject)Obj).obj.transform.ChangeLabelFont();
        }

        protected UISprite Icon
        {
            get { return _icon; }
        }

        public event System.Action<T> Clicked;

        public UnityEngine.Color BackgroundColor
        {
            get { return _background.color; }
            protected set { _background.color = value; }
        }

        public int Height
        {
            get { return _background.height; }
        }

        public T Model { get; private set; }

        public bool Selected
        {
            get { return _selection.enabled; }
            set { _selection.enabled = value; }
        }

        public void Initialize(ITransform parent, T model, string name)
        {
            // The display name doubles as the icon's sprite name.
            Initialize(parent, model, name, name);
        }

        public virtual void Initialize(ITransform parent, T model, string name, string spriteName)
        {
            Initialize(parent, model.ToString());
            _nameLabel.text = name;
            _icon.spriteName = spriteName;

            // Model is assigned last, after the visuals are set.
            Model = model;
        }

        public void SetAnchor(UnityEngine.Transform target)
        {
            _background.leftAnchor.target = target;
            _background.rightAnchor.target = target;

            // Only the horizontal anchors are set, leaving a 1-unit inset on each side of the
            // target.
            _background.leftAnchor.absolute = 1;
            _background.rightAnchor.absolute = -1;
        }

        public void SetWidth(int width)
        {
            _background.width = width;
        }

        public virtual void OnGetFromPool()
        {
            Enabled = true;
        }

        public void OnPutToPool()
        {
            Clicked = null;
            Enabled = false;
        }

        public override System.Collections.Generic.IList<Uniject.Interface.IReleasable> Release()
        {
            // Clears subscribers and disables the row before the base release runs.
            OnPutToPool();
            return base.Release();
        }

        protected virtual void OnClicked()
        {
            if (Clicked != null)
                Clicked(Model);
        }

        private void OnClick()
        {
            OnClicked();
        }
    }
}
