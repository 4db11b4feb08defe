using System;
using System.Collections.Generic;
using Planet.Model.Inventory;
using Planet.Model.Map.Item;
using Planet.Tools.NGUIExtensions;
using Planet.View.Game.Shared;
using Uniject;
using Uniject.Impl;
using Uniject.Interface;
using UnityEngine;

namespace Planet.View.Shared.ToolButton
{
    /// <summary>
    /// A slot of the hotbar, an inventory or a toolbox window. It shows the stack's item as a
    /// sprite named after the item, with its count, and a selection frame while selected. A press
    /// held for LongPressTime raises LongPress once; when let go, Pressed reports the share of
    /// LongPressTime it was held (at most 1), when the slot was made to report it. The extra icon (an empty armor slot's outline) is hidden until
    /// shown.
    /// </summary>
    public class ToolButton : RuntimeInstantiatedItem, IIconToolButton
    {
        /// <summary>
        /// Seconds a press is held before it counts as a long press.
        /// </summary>
        private const float LongPressTime = 0.5f;

        private const float BlinkDuration = 0.3f;

        [Specify]
        private UIButtonAdv _button;
        [Specify]
        private BoxCollider _collider;
        [Specify]
        private UIDragScrollView _dragScrollView;
        [Specify("Background")]
        private UISprite _background;
        [Specify("Background/Selection")]
        private UISprite _selection;
        [Specify("Background/Item")]
        private UISprite _item;
        [Specify("Background/Item")]
        private TweenScale _blink;
        [Specify("Background/Icon")]
        private UISprite _icon;
        [Specify("Background/Count")]
        private UILabel _count;

        private bool _processPressedEvent;
        private bool _isPressed;
        private bool _longPressFired;
        private float _pressStartTime;

        public ToolButton([Resource("Prefabs/View/Shared/ToolButton")] TestableGameObject obj)
            : base(obj)
        {
            _button.Clicked += ButtonOnClicked;
            _button.Pressed += ButtonOnPressed;
            _blink.from = new Vector3(1.2f, 1.2f, 1f);
            _blink.duration = BlinkDuration;
            _blink.enabled = false;
            _selection.gameObject.SetActive(false);
            _icon.gameObject.SetActive(false);
        }

        public event Action<IToolButton> Clicked;
        public event Action<IToolButton> LongPress;
        public event Action<IToolButton, float> Pressed;

        public int Index { get; private set; }

        public ItemStack ItemStack { get; private set; }

        /// <summary>
        /// Width and height of the slot; the collider follows.
        /// </summary>
        public Vector2 Scale
        {
            get { return new Vector2(_background.width, _background.height); }
            set
            {
                _background.width = Mathf.RoundToInt(value.x);
                _background.height = Mathf.RoundToInt(value.y);
                _collider.size = new Vector3(_background.width, _background.height, 0f);
            }
        }

        public bool Selected
        {
            get { return _selection.gameObject.activeSelf; }
            set { _selection.gameObject.SetActive(value); }
        }

        public Transform BackgroundsTransform
        {
            get { return _background.transform; }
        }

        /// <summary>
        /// The item is drawn with one sprite, not with textures.
        /// </summary>
        public UITexture[] Sprites
        {
            get { return new UITexture[0]; }
        }

        public void Initialize(ITransform parent, string name, InventorySlot inventorySlot, byte count = 0,
            float alpha = 1.0f, UIScrollView uiScrollView = null, bool processPressedEvent = false)
        {
            Initialize(parent, name);
            _dragScrollView.scrollView = uiScrollView;
            Update(name, inventorySlot, count, alpha, processPressedEvent);
        }

        public void Update(string name, InventorySlot inventorySlot, byte count, float alpha, bool processingPressedEvent)
        {
            Obj.name = name;
            Index = inventorySlot.Index;
            _processPressedEvent = processingPressedEvent;
            Reinitialize(inventorySlot.ItemStack, count, alpha);
        }

        /// <summary>
        /// A count of 0 shows the stack's own size, or no number for a single item.
        /// </summary>
        public void Reinitialize(ItemStack itemStack, byte count, float alpha = 1.0f)
        {
            ItemStack = itemStack;
            if (itemStack == null)
            {
                Clear();
                return;
            }
            _item.enabled = true;
            _item.spriteName = itemStack.ItemName;
            _item.alpha = alpha;
            SetCount(count > 0 ? count : itemStack.StackSize > 1 ? itemStack.StackSize : 0);
        }

        public void Reinitialize(ItemStack itemStack)
        {
            Reinitialize(itemStack, 0);
        }

        public void Clear()
        {
            ItemStack = null;
            _item.spriteName = string.Empty;
            _item.enabled = false;
            _count.text = string.Empty;
        }

        public void SetCount(int value)
        {
            SetCount(value > 0 ? value.ToString() : string.Empty);
        }

        public void SetCount(string value)
        {
            _count.text = value;
        }

        public void SetIndex(int index)
        {
            Index = index;
        }

        public void Blink()
        {
            _blink.ResetToBeginning();
            _blink.PlayForward();
        }

        public void DisableBackground()
        {
            _background.enabled = false;
        }

        public void SetColor(Color hudColor)
        {
            _background.color = hudColor;
        }

        /// <summary>
        /// The press held so far is taken for a scroll: its long press, fired or not, starts over.
        /// </summary>
        public void ResetLongPress()
        {
            _longPressFired = false;
            _pressStartTime = Time.time;
        }

        public void HideIcon()
        {
            _icon.gameObject.SetActive(false);
        }

        public void SetIconSprite(string sprite)
        {
            _icon.spriteName = sprite;
        }

        public void ShowIcon()
        {
            _icon.gameObject.SetActive(true);
        }

        /// <summary>
        /// While the press is held: the long press once its time is reached.
        /// </summary>
        public override void Update()
        {
            if (!_isPressed)
            {
                return;
            }

            var duration = Time.time - _pressStartTime;
            if (!_longPressFired && duration >= LongPressTime)
            {
                _longPressFired = true;
                if (LongPress != null)
                {
                    LongPress(this);
                }
            }
        }

        public override IList<IReleasable> Release()
        {
            Clicked = null;
            LongPress = null;
            Pressed = null;
            return base.Release();
        }

        private void ButtonOnPressed(bool isPressed)
        {
            if (_isPressed && !isPressed && _processPressedEvent && Pressed != null)
            {
                Pressed(this, Mathf.Clamp01((Time.time - _pressStartTime) / LongPressTime));
            }

            _isPressed = isPressed;
            if (isPressed)
            {
                _pressStartTime = Time.time;
                _longPressFired = false;
            }
        }

        /// <summary>
        /// The release that ends a long press is not a click as well.
        /// </summary>
        private void ButtonOnClicked()
        {
            if (_longPressFired)
            {
                return;
            }

            if (Clicked != null)
            {
                Clicked(this);
            }
        }
    }
}
