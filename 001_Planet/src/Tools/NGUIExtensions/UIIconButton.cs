using UnityEngine;

namespace Planet.Tools.NGUIExtensions
{
    /// <summary>
    /// A button with an icon sprite over its background: the child named "Icon", made when
    /// missing.
    /// </summary>
    public class UIIconButton : UIButtonAdv
    {
        private UISprite _icon;
        private bool _originalSaved;
        private string _originalSprite;
        private UIRect.AnchorPoint[] _originalAnchors;

        public UISprite Icon
        {
            get
            {
                if (_icon == null)
                {
                    var iconTransform = transform.Find("Icon");
                    if (iconTransform == null)
                    {
                        var iconObject = new GameObject("Icon");
                        iconObject.transform.SetParent(transform, false);
                        iconObject.layer = gameObject.layer;
                        iconTransform = iconObject.transform;
                    }
                    _icon = iconTransform.GetComponent<UISprite>() ?? iconTransform.gameObject.AddComponent<UISprite>();
                }
                return _icon;
            }
        }

        /// <summary>
        /// Shows another icon sprite, optionally placed by new anchor points on the button; Reset
        /// brings back the icon the button started with.
        /// </summary>
        public void SetIconSprite(string spriteName, UIRect.AnchorPoint leftAnchorPoint = null,
            UIRect.AnchorPoint rightAnchorPoint = null, UIRect.AnchorPoint topAnchorPoint = null,
            UIRect.AnchorPoint bottomAnchorPoint = null)
        {
            var icon = Icon;
            SaveOriginal();
            icon.spriteName = spriteName;
            SetAnchorPoint(icon.leftAnchor, leftAnchorPoint);
            SetAnchorPoint(icon.rightAnchor, rightAnchorPoint);
            SetAnchorPoint(icon.topAnchor, topAnchorPoint);
            SetAnchorPoint(icon.bottomAnchor, bottomAnchorPoint);
            icon.ResetAndUpdateAnchors();
        }

        /// <summary>
        /// Puts back the icon sprite and anchors the button had before SetIconSprite.
        /// </summary>
        public void Reset()
        {
            if (!_originalSaved)
            {
                return;
            }
            var icon = Icon;
            icon.spriteName = _originalSprite;
            var anchors = new[] { icon.leftAnchor, icon.rightAnchor, icon.topAnchor, icon.bottomAnchor };
            for (var i = 0; i < anchors.Length; i++)
            {
                anchors[i].Set(_originalAnchors[i].target, _originalAnchors[i].relative, _originalAnchors[i].absolute);
            }
            icon.ResetAndUpdateAnchors();
        }

        private void SaveOriginal()
        {
            if (_originalSaved)
            {
                return;
            }
            _originalSaved = true;
            var icon = Icon;
            _originalSprite = icon.spriteName;
            _originalAnchors = new[] { Copy(icon.leftAnchor), Copy(icon.rightAnchor), Copy(icon.topAnchor), Copy(icon.bottomAnchor) };
        }

        private void SetAnchorPoint(UIRect.AnchorPoint anchor, UIRect.AnchorPoint point)
        {
            if (point == null)
            {
                return;
            }
            // A point without a target is taken on the button itself.
            anchor.Set(point.target != null ? point.target : transform, point.relative, point.absolute);
        }

        private static UIRect.AnchorPoint Copy(UIRect.AnchorPoint anchor)
        {
            return new UIRect.AnchorPoint(anchor.relative) { target = anchor.target, absolute = anchor.absolute };
        }
    }
}
