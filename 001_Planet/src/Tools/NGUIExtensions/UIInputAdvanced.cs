using UnityEngine;

namespace Planet.Tools.NGUIExtensions
{
    /// <summary>
    /// An input field with a validation frame (the child sprite "ValidationFrame", shown around a
    /// field whose text was refused) and focus control from code.
    /// </summary>
    public class UIInputAdvanced : UIInput
    {
        private UISprite _validationFrameSprite;

        public UISprite ValidationFrameSprite
        {
            get
            {
                if (_validationFrameSprite == null)
                {
                    var frame = transform.Find("ValidationFrame");
                    if (frame == null)
                    {
                        var frameObject = new GameObject("ValidationFrame");
                        frameObject.transform.SetParent(transform, false);
                        frameObject.layer = gameObject.layer;
                        frame = frameObject.transform;
                        _validationFrameSprite = frameObject.AddComponent<UISprite>();
                        _validationFrameSprite.enabled = false;
                    }
                    else
                    {
                        _validationFrameSprite = frame.GetComponent<UISprite>() ?? frame.gameObject.AddComponent<UISprite>();
                    }
                }
                return _validationFrameSprite;
            }
        }

        /// <summary>
        /// Gives the field the focus (true) or takes it away (false).
        /// </summary>
        public void Select(bool focus)
        {
            isSelected = focus;
        }

        /// <summary>
        /// Drops the focus, which closes the on-screen keyboard.
        /// </summary>
        public void HideKeyboard()
        {
            isSelected = false;
        }
    }
}
