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
    }
}
