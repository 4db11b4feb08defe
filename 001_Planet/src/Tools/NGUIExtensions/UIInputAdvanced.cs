using UnityEngine;

namespace Planet.Tools.NGUIExtensions
{
    /// <summary>
    /// An input field with a validation frame (the child sprite "ValidationFrame", shown around a
    /// field whose text was refused) and focus control from code.
    /// </summary>
    public class UIInputAdvanced : UIInput
    {
        private UISprite _background;
        private UILabel _messageLabel;
        private UISprite _validationFrameSprite;

        /// <summary>
        /// The field's frame: the sprite on its object, made when missing.
        /// </summary>
        public UISprite Background
        {
            get
            {
                if (_background == null)
                {
                    _background = GetComponent<UISprite>() ?? gameObject.AddComponent<UISprite>();
                }
                return _background;
            }
        }

        /// <summary>
        /// Whether the field takes input: an inactive field keeps its text but gets no focus.
        /// </summary>
        public bool Active
        {
            get { return enabled; }
            set
            {
                if (!value)
                {
                    isSelected = false;
                }
                enabled = value;
                var collider = GetComponent<Collider>();
                if (collider != null)
                {
                    collider.enabled = value;
                }
            }
        }

        /// <summary>
        /// Whether the field's object is shown.
        /// </summary>
        public bool Enabled
        {
            get { return gameObject.activeSelf; }
            set { gameObject.SetActive(value); }
        }

        /// <summary>
        /// The caption next to the field: the child label "MessageLabel", made when missing.
        /// </summary>
        public UILabel MessageLabel
        {
            get
            {
                if (_messageLabel == null)
                {
                    var child = transform.Find("MessageLabel");
                    if (child == null)
                    {
                        var labelObject = new GameObject("MessageLabel");
                        labelObject.transform.SetParent(transform, false);
                        labelObject.layer = gameObject.layer;
                        child = labelObject.transform;
                    }
                    _messageLabel = child.GetComponent<UILabel>() ?? child.gameObject.AddComponent<UILabel>();
                }
                return _messageLabel;
            }
        }

        public string Value
        {
            get { return value; }
            set { this.value = value; }
        }

        /// <summary>
        /// Empties the field and hides its validation frame.
        /// </summary>
        public void ClearInput()
        {
            value = string.Empty;
            ValidationFrameSprite.enabled = false;
        }

        public void SetDefaultText(string text)
        {
            defaultText = text;
        }

        /// <summary>
        /// Submits the text without the line breaks typed into it (Enter in a multi-line field).
        /// </summary>
        public void SubmitInput()
        {
            var text = value ?? string.Empty;
            value = text.Replace(System.Environment.NewLine, string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty);
            Submit();
        }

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
