using System;
using UnityEngine;

namespace Planet.Tools.NGUIExtensions
{
    /// <summary>
    /// The client's button: a component on the button's object that turns the kit's OnPress,
    /// OnClick and OnDrag messages into Pressed, Clicked and Dragged. Its background sprite is the
    /// sprite on the button's object (or the first one below it) and its caption the first label
    /// below it; either is made when the object has none.
    /// </summary>
    public class UIButtonAdv : MonoBehaviour
    {
        /// <summary>
        /// Tint of the background while the button is selected.
        /// </summary>
        private static readonly Color SelectedColor = new Color(0.6f, 0.6f, 0.6f, 1f);

        private UISprite _background;
        private Color _defaultColor = Color.white;
        private bool _defaultColorSet;
        private UILabel _label;
        private string _normalSprite;
        private bool _playClickSound = true;

        /// <summary>
        /// Raised on each click the kit delivers to the button's object.
        /// </summary>
        public event Action Clicked;

        /// <summary>
        /// Raised when the object is dragged across while pressed.
        /// </summary>
        public event Action Dragged;

        /// <summary>
        /// Raised with true when a finger goes down on the button and false when it is lifted.
        /// </summary>
        public event Action<bool> Pressed;

        public UISprite Background
        {
            get
            {
                if (_background == null)
                {
                    _background = GetComponent<UISprite>() ?? GetComponentInChildren<UISprite>(true) ?? gameObject.AddComponent<UISprite>();
                }
                return _background;
            }
        }

        public UISprite BackgroundSprite
        {
            get { return Background; }
        }

        /// <summary>
        /// Colour of the background in the normal state.
        /// </summary>
        public Color defaultColor
        {
            get { return _defaultColorSet ? _defaultColor : Background.color; }
            set
            {
                _defaultColor = value;
                _defaultColorSet = true;
                if (!IsSelected)
                {
                    Background.color = value;
                }
            }
        }

        /// <summary>
        /// Whether the button's object is active; a disabled button is hidden and gets no clicks.
        /// </summary>
        public bool Enabled
        {
            get { return gameObject.activeSelf; }
            set { gameObject.SetActive(value); }
        }

        public bool IsSelected { get; private set; }

        public UILabel Label
        {
            get
            {
                if (_label == null)
                {
                    _label = GetComponentInChildren<UILabel>(true);
                    if (_label == null)
                    {
                        var labelObject = new GameObject("Label");
                        labelObject.transform.SetParent(transform, false);
                        labelObject.layer = gameObject.layer;
                        _label = labelObject.AddComponent<UILabel>();
                    }
                }
                return _label;
            }
        }

        /// <summary>
        /// Sprite shown in the normal state; setting it shows it at once.
        /// </summary>
        public string normalSprite
        {
            get { return _normalSprite ?? Background.spriteName; }
            set
            {
                _normalSprite = value;
                Background.spriteName = value;
            }
        }

        public bool PlaysClickSound
        {
            get { return _playClickSound; }
        }

        public string Text
        {
            get { return Label.text; }
            set { Label.text = value; }
        }

        public void DisableClickSound()
        {
            _playClickSound = false;
        }

        /// <summary>
        /// Tints the background as selected or normal without changing IsSelected.
        /// </summary>
        public void SetColorsSelectedState(bool selected)
        {
            Background.color = selected ? SelectedColor : defaultColor;
        }

        public void SetSelectedState(bool selected)
        {
            // The normal colour is read before the flag changes, so it is the unselected one.
            var normal = defaultColor;
            IsSelected = selected;
            Background.color = selected ? SelectedColor : normal;
        }

        /// <summary>
        /// Places the button at the other button's local position moved by offset.
        /// </summary>
        public void SetAfter(UIButtonAdv previous, Vector2 offset)
        {
            var position = previous.transform.localPosition;
            transform.localPosition = new Vector3(position.x + offset.x, position.y + offset.y, position.z);
        }

        private void OnClick()
        {
            if (!enabled)
            {
                return;
            }
            var handler = Clicked;
            if (handler != null)
            {
                handler();
            }
        }

        private void OnDrag(Vector2 delta)
        {
            var handler = Dragged;
            if (handler != null)
            {
                handler();
            }
        }

        private void OnPress(bool isPressed)
        {
            if (!enabled)
            {
                return;
            }
            var handler = Pressed;
            if (handler != null)
            {
                handler(isPressed);
            }
        }
    }
}
