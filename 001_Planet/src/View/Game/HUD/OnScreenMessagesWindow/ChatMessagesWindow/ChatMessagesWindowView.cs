/*
 * Shows chat messages in a scrollable HUD panel. It reuses message widgets from a cache and
 * recycles the oldest one once the window holds the maximum count. The background grows with the
 * messages until it reaches the widget's height. At that point the panel and background are
 * anchored to the widget and a corner handle appears for drag-resizing. Add returns null until
 * WidgetOnChange has measured the widget on its second firing and set _initialized. Scroll-view
 * events switch autoscroll on and off, and a drag on the corner either keeps the new size or
 * restores the initial one, which can raise ViewAreaShrunk.
 */
using Planet.Controller;
using Planet.Enums;
using Planet.Tools;
using Planet.Tools.Extensions;
using Planet.Tools.NGUIExtensions;
using Planet.View.Factory;
using Planet.View.Shared.OnScreenMessage;
using System;
using System.Linq;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Game.HUD.OnScreenMessagesWindow.ChatMessagesWindow
{
	internal class ChatMessagesWindowView : OnScreenMessagesWindowView, IChatMessagesWindowView
	{
		#region Static Fields and Constants
		/// <summary>
		/// Seconds, compared with Time.time, after the user scrolled away before new messages may
		/// snap the view back again.
		/// </summary>
		private const int AutoscrollResetDelay = 60;
		#endregion

		#region Fields
		[Specify("Background")] private UISprite _background;
		[Specify("Background")] private BoxCollider _boxCollider;
		[Specify("Corner")] private UISprite _corner;
		[Specify("ScrollView")] private UIPanel _uiPanel;
		[Specify("ScrollView")] private UIScrollViewAdv _uiScrollView;
		[Specify("ScrollView/Items")] private Transform _uiTable;
		private AnchorAdvanced _anchorAdvanced;
		private float _autoScrollDisablingTime;
		private int _backgroundMaxHeight;
		private Vector3 _collidersScreenPos;
		private Vector2 _collidersSize;
		/// <summary>
		/// Vertical clip softness of the panel; it offsets the first message and is the starting
		/// value of _messagesHeight.
		/// </summary>
		private readonly int _clipSoftnessY;
		private readonly IDelayedStartLauncher _delayedStartLauncher;
		private Rect _initialDeadArea;
		private Vector2 _initialDeadAreaSize;
		private readonly Color _initialBackgroundColor;
		private bool _initialized;
		private float _initialMaxHeight;
		private Vector2 _initialWidgetScale;
		/// <summary>
		/// Horizontal offset of the items table; it is subtracted from every message and collider
		/// width so content fits inside the background.
		/// </summary>
		private readonly int _itemsPositionX;
		private readonly Color _lightRed;
		/// <summary>
		/// True while the view follows the newest message; MovedBottom clears it, and BottomReached
		/// or a corner press with a visible scroll bar sets it.
		/// </summary>
		private bool _isAutoScrollEnabled = true;
		/// <summary>
		/// Latches true once the content outgrows the background; only Clear sets it back to false.
		/// </summary>
		private bool _maxHeightReached;
		private Vector2 _maxSize;
		private int _maxVisibleSize;
		private int _messagesHeight;
		private bool _newMessageArrived;
		private readonly IPoolableFactory<IOnScreenMessage> _onScreenMessageFactory;
		private readonly Color _red;
		/// <summary>
		/// Counts WidgetOnChange calls; the second call completes setup and then sets it back to 1.
		/// </summary>
		private int _wingetOnChangeFiresCount;
		#endregion

		#region Readonly Fields
		/// <summary>
		/// Fractions of the initial scale below which dragging tints the background and releasing
		/// restores the initial size.
		/// </summary>
		private readonly Vector2 _resetThreshold = new Vector2(0.5f, 0.3f);
		private readonly Color _selectedArrowColor = Color.white;
		/// <summary>
		/// Fractions of the initial dead-area size below which the tint turns stronger and
		/// releasing raises ViewAreaShrunk.
		/// </summary>
		private readonly Vector2 _shrinkThreshold = new Vector2(0.2f, 0.2f);
		private readonly Color _unselectedArrowColor = new Color(1f, 1f, 1f, 0.6f);
		#endregion

		#region Constructors
		/// <summary>
		/// Subscribes to scroll events, derives the warning tints from the background alpha, and
		/// hides the corner until the content overflows.
		/// </summary>
		public ChatMessagesWindowView([Resource("Prefabs/View/Game/HUD/ChatMessagesWindow", ScenePath = "UI Root/Game/HUD")] TestableGameObject obj,
		                              IPoolableFactory<IOnScreenMessage> onScreenMessageFactory, IDelayedStartLauncher delayedStartLauncher)
			: base(obj)
		{
			_onScreenMessageFactory = onScreenMessageFactory;
			_delayedStartLauncher = delayedStartLauncher;

			_uiScrollView.BottomReached += UIScrollViewOnBottomReached;
			_uiScrollView.MovedBottom += UIScrollViewOnMovedBottom;

			_background.SetUnifiedAnchor();
			_initialBackgroundColor = _background.color;
			// Both tints use the same RGB; _red doubles the alpha, so for a background alpha of
			// 0.3 it is 0.3 versus 0.6.
			_lightRed = new Color(150f / 255f, 60f / 255f, 60f / 255f, _initialBackgroundColor.a);
			_red = new Color(150f / 255f, 60f / 255f, 60f / 255f, _initialBackgroundColor.a * 2f);

			_corner.color = _unselectedArrowColor;
			_corner.enabled = false;

			_clipSoftnessY = (int)_uiPanel.clipSoftness.y;
			_messagesHeight = _clipSoftnessY;

			UIEventListener.Get(_corner.gameObject).onPress += CornerOnPress;
			UIEventListener.Get(_corner.gameObject).onDrag += CornerOnDrag;

			_itemsPositionX = (int)_uiTable.localPosition.x;
		}
		#endregion

		#region Delegates and Events
		public event Action<IOnScreenMessage> MessageClicked;
		#endregion

		#region Public Properties, Indexers
		public event Action<bool> Resizing;
		public event Action ViewAreaShrunk;
		#endregion

		#region Interface Methods
		/// <summary>
		/// Tags the message with the player id as its Metadata; nothing is tagged when Add returns
		/// null before setup.
		/// </summary>
		public void Add(long playerId, string mainMessage, string message, MessageSpriteType messageSpriteType = MessageSpriteType.None)
		{
			IOnScreenMessage onScreenMessage = Add(mainMessage, message, messageSpriteType);
			if (onScreenMessage != null) onScreenMessage.Metadata = playerId;
		}

		/// <summary>
		/// Restores the initial size, returns every message to the cache, hides the background and
		/// resets scrolling, ids and the dead area.
		/// </summary>
		public void Clear()
		{
			ResetSize();
			_messagesHeight = 0;
			_corner.enabled = false;
			_maxHeightReached = false;
			_background.SetUnifiedAnchor();

			// The values are copied first because CacheMessage removes entries from MessageInUse,
			// which must not change while it is being enumerated.
			var list = new System.Collections.Generic.List<IOnScreenMessage>(MessageInUse.Values);
			foreach (var messageInUse in list) CacheMessage(messageInUse);

			_background.enabled = false;
			_background.height = 0;
			_uiPanel.transform.localPosition = Vector3.zero;
			_uiPanel.clipOffset = Vector2.zero;

			Id = 0;
			_isAutoScrollEnabled = true;
			_uiScrollView.ResetPosition();
			_uiScrollView.UpdateScrollbars();
			DeadArea = new Rect();
		}

		/// <summary>
		/// Re-applies the anchor on each call through the delayed launcher; the sizing below runs
		/// on every call until WidgetOnChange sets _initialized.
		/// </summary>
		public void Initialize(int width, Vector2 collidersSize, int maxMessagesCount, int maxLinesCount, Vector2 maxSize, int maxVisibleHeight, AnchorAdvanced anchor)
		{
			_anchorAdvanced = anchor;
			_delayedStartLauncher.PerformAction(() => Widget.SetAnchorAdvanced(_anchorAdvanced), 100);

			if (_initialized) return;

			_maxSize = maxSize;
			_initialMaxHeight = _maxSize.y;

			_maxVisibleSize = maxVisibleHeight;
			_collidersSize = collidersSize;

			Initialize(width - _itemsPositionX, maxMessagesCount, maxLinesCount, UIWidget.Pivot.Left);

			_background.height = 0;
			_background.width = width;
			_background.enabled = false;
		}

		public void ResetSize()
		{
			// Does nothing until the initial dead area is captured (zero width) or when the scale
			// is already the initial one.
			if (Math.Abs(_initialDeadArea.width) < float.Epsilon || Widget.GetVector2Scale() == _initialWidgetScale) return;

			DeadArea = _initialDeadArea;

			Widget.SetVector2Scale(_initialWidgetScale);
			var size = _initialDeadArea.size.ToNGUIPixels();
			_boxCollider.SetSize(size);

			// Colliders are narrowed by the items offset so they stay inside the restored
			// background.
			foreach (var messageInUse in MessageInUse)
				messageInUse.Value.SetColliderWidth(size.x - _itemsPositionX);

			OnResizing(true);
			SetWidthAndReposition();
		}

		public void Scroll(float val)
		{
			_uiScrollView.Scroll(val);
		}

		/// <summary>
		/// Lowers the maximum drag height by offset. After setup, with the counter left at 1, the
		/// next onChange measures the widget once more and unsubscribes.
		/// </summary>
		public void SetOffset(int offset)
		{
			_maxSize.y = _initialMaxHeight - offset;

			if (!_initialized) return;

			Widget.onChange += WidgetOnChange;
			Widget.SetAnchorAdvanced(_anchorAdvanced);
			Widget.enabled = false;

			// The widget is turned off here and turned back on through the launcher.
			_delayedStartLauncher.PerformAction(() => { Widget.enabled = true; }, 0);
		}

		/// <summary>
		/// Takes the oldest in-use message when at capacity, otherwise a cached one, otherwise a
		/// new one from the factory wired to this scroll view and the click event.
		/// </summary>
		public override IOnScreenMessage Add(string mainMessage, string message, Color color, MessageSpriteType messageSpriteType = MessageSpriteType.None)
		{
			if (!_initialized) return null;
			if (!IsShown) _newMessageArrived = true;

			IOnScreenMessage viewer;
			var messageInUseCount = MessageInUse.Count;
			var recache = messageInUseCount == MaxVisibleMessagesCount;

			if (recache)
			{
				// Values[0] has the lowest key, and keys come from Id++, so it is the oldest
				// message.
				viewer = MessageInUse.Values[0];
				MessageInUse.Remove(viewer.Id);
			}
			else if (MessageInCache.Count > 0)
			{
				viewer = MessageInCache.Pop();
			}
			else
			{
				viewer = _onScreenMessageFactory.Create();
				viewer.SetScrollView(_uiScrollView);
				viewer.Clicked += OnMessageClicked;
			}

			var combinedMessage = mainMessage + "> " + message;
			// With MessageSpriteType.None, text and body are joined as "main> body" with no
			// separate body; otherwise they are passed separately together with the sprite type.
			var isSpriteMessage = messageSpriteType == MessageSpriteType.None;
			viewer.Initialize(isSpriteMessage ? combinedMessage : mainMessage, Id++, true, color, MessagePivot, MessageWith, MaxLinesCount, new UnityTransform(_uiTable.gameObject),
			                  isSpriteMessage ? null : message, false, (int)_collidersSize.x, messageSpriteType);
			viewer.SetColliderWidth(_boxCollider.size.x - _itemsPositionX);

			// Recycling while the user has scrolled away appends at the end, but if the oldest
			// remaining message is still inside the panel, the bar is set to 0 and the view is
			// reset.
			if (recache && !_isAutoScrollEnabled)
			{
				viewer.SetAfter(MessageInUse.Values[MessageInUse.Count - 1]);
				if (_uiPanel.IsVisible(MessageInUse.Values[0].CachedTransform.Position))
				{
					_uiScrollView.verticalScrollBar.value = 0;
					_uiScrollView.Reset();
				}
			}
			else if (MessageInUse.Any())
				viewer.SetAfter(MessageInUse.Values[MessageInUse.Count - 1]);
			else
				viewer.SetLocalPosition(0, GetFirstMessagePosition(viewer.Height));

			_uiScrollView.UpdateScrollbars();

			MessageInUse.Add(viewer.Id, viewer);
			_messagesHeight += viewer.Height;

			// Example: with a maximum of 300, messages of 120 and 120 total 240 and it stays
			// false, while a third one gives 360 and it latches.
			if (!_maxHeightReached)
				_maxHeightReached = _messagesHeight > _backgroundMaxHeight || _background.height == _backgroundMaxHeight;

			if (_maxHeightReached)
			{
				if (IsNeedToResetPosition()) _uiScrollView.Reset();

				// The first overflow anchors the panel and background to the widget so they follow
				// resizing, and shows the corner.
				if (!_background.HasAnchors())
				{
					_uiPanel.SetAnchor(Widget.cachedTransform);
					_background.SetAnchor(Widget.cachedTransform);

					_corner.enabled = true;

					DeadArea = _initialDeadArea;
				}
			}
			else
			{
				if (!_background.enabled) _background.enabled = true;
				// The background grows with the content up to the maximum; the dead area's
				// negative height extends it downward from the colliders' screen position.
				_background.height = MathU.Clamp(_messagesHeight, 0, _backgroundMaxHeight);

				DeadArea = new Rect(_collidersScreenPos.x, _collidersScreenPos.y, _boxCollider.size.x.ToScreenPixels(), -_background.height.ToScreenPixels());
			}

			return viewer;
		}

		/// <summary>
		/// Detaches the scroll handlers before the base clears the in-use list.
		/// </summary>
		public override void OnDestroy()
		{
			_uiScrollView.BottomReached -= UIScrollViewOnBottomReached;
			_uiScrollView.MovedBottom -= UIScrollViewOnMovedBottom;
			_uiScrollView.MovedTop -= UIScrollViewOnMovedTop;

			base.OnDestroy();
		}
		#endregion

		#region Methods

		private void UIScrollViewOnBottomReached()
		{
			_isAutoScrollEnabled = true;
		}

		/// <summary>
		/// Scrolling away disables autoscroll and starts the delay in IsNeedToResetPosition.
		/// </summary>
		private void UIScrollViewOnMovedBottom()
		{
			_isAutoScrollEnabled = false;
			_autoScrollDisablingTime = Time.time;
		}

		/// <summary>
		/// Further scrolling while disabled restarts the delay.
		/// </summary>
		private void UIScrollViewOnMovedTop()
		{
			if (!_isAutoScrollEnabled)
				_autoScrollDisablingTime = Time.time;
		}
		#endregion

		#region Protected Methods

		/// <summary>
		/// When the window is shown after messages arrived while it was hidden, it lays them out
		/// again and jumps to the newest one if allowed.
		/// </summary>
		protected override void SetEnabled(bool value)
		{
			base.SetEnabled(value);
			if (value && _newMessageArrived)
			{
				_newMessageArrived = false;
				Reposition();
				if (IsNeedToResetPosition() && _maxHeightReached) _uiScrollView.ResetPosition();
			}
		}

		protected override void WidgetOnChange()
		{
			++_wingetOnChangeFiresCount;
			if (_wingetOnChangeFiresCount == 2)
			{
				// The widget's height becomes the background maximum and the collider/clip height.
				_backgroundMaxHeight = Widget.height;
				_collidersSize = new Vector2(_collidersSize.x, _backgroundMaxHeight);

				// The clip is centred half a width right and half a height down, spanning from the
				// top-left: for 400×300 the centre is (200,-150).
				_uiPanel.baseClipRegion = new Vector4(Widget.width * 0.5f, -_collidersSize.y * 0.5f, Widget.width, _collidersSize.y);
				_uiPanel.clipOffset = Vector2.zero;

				_boxCollider.size = new Vector3(_collidersSize.x, _collidersSize.y, _boxCollider.size.z);
				// Centring the collider the same way puts its top-left corner at the origin,
				// matching the clip region.
				_boxCollider.center = new Vector3(_boxCollider.size.x * 0.5f, _boxCollider.size.y * -0.5f, _boxCollider.center.z);

				Widget.onChange -= WidgetOnChange;

				_initialDeadArea = Widget.GetWidgetRect();
				_initialDeadArea = new Rect(_initialDeadArea.x, _initialDeadArea.y, _boxCollider.size.x.ToScreenPixels(), _boxCollider.size.y.ToScreenPixels());
				// Absolute sizes, because widths and heights in the dead area may be negative, are
				// used for the shrink comparisons.
				_initialDeadAreaSize = new Vector2(MathU.Abs(_initialDeadArea.width), MathU.Abs(_initialDeadArea.height));

				_collidersScreenPos = _background.anchorCamera.WorldToScreenPoint(_background.transform.position);
				_initialWidgetScale = Widget.GetVector2Scale();
				// Setting the counter back to 1 lets a later SetOffset trigger measurement on the
				// very next change.
				_wingetOnChangeFiresCount = 1;

				_initialized = true;

				OnReady();
			}
		}

		private void CornerOnDrag(GameObject go, Vector2 delta)
		{
			delta = delta.ToNGUIDimensions();

			var widgetScale = Widget.GetVector2Scale();
			// Y is subtracted because the window grows downward: scale (400,300) with delta
			// (10,-20) becomes (410,320), clamped to 0.._maxSize.
			var scale = new Vector2(widgetScale.x + delta.x, widgetScale.y - delta.y);
			scale.x = MathU.Clamp(scale.x, 0, _maxSize.x);
			scale.y = MathU.Clamp(scale.y, 0, _maxSize.y);

			Widget.SetVector2Scale(scale);

			// Below 50% width or 30% height the background turns light red, and below the shrink
			// threshold it turns red.
			if (scale.x <= _initialWidgetScale.x * _resetThreshold.x || scale.y <= _initialWidgetScale.y * _resetThreshold.y)
			{
				if (scale.x <= _initialDeadAreaSize.x * _shrinkThreshold.x.ToScreenPixels() || scale.y <= _initialDeadAreaSize.y * _shrinkThreshold.y.ToScreenPixels())
					_background.color = _red;
				else _background.color = _lightRed;
			}
			else _background.color = _initialBackgroundColor;
		}

		/// <summary>
		/// A press highlights the arrow. A release rebuilds the dead area from the background, sets
		/// the collider to 90% of its width, and keeps the size or restores it.
		/// </summary>
		private void CornerOnPress(GameObject go, bool state)
		{
			_corner.color = state ? _selectedArrowColor : _unselectedArrowColor;

			var isVisible = false;
			if (!state)
			{
				DeadArea = new Rect(_collidersScreenPos.x, _collidersScreenPos.y, _background.width.ToScreenPixels(), -_background.height.ToScreenPixels());
				var deadAreaSize = new Vector2(MathU.Abs(DeadArea.width), MathU.Abs(DeadArea.height));
				var initialDeadAreaSize = new Vector2(MathU.Abs(_initialDeadArea.width), MathU.Abs(_initialDeadArea.height));

				// The value passed to Resizing is true when the new height fits _maxVisibleSize,
				// and is forced true after a restore.
				isVisible = deadAreaSize.y <= _maxVisibleSize;

				_boxCollider.SetSize(_background.width * 0.9f, _background.height);

				if (deadAreaSize.x <= _initialWidgetScale.x * _resetThreshold.x.ToScreenPixels() ||
				    deadAreaSize.y <= _initialWidgetScale.y * _resetThreshold.y.ToScreenPixels())
				{
					if (deadAreaSize.x <= initialDeadAreaSize.x * _shrinkThreshold.x.ToScreenPixels() ||
					    deadAreaSize.y <= initialDeadAreaSize.y * _shrinkThreshold.y.ToScreenPixels())
						OnViewAreaShrunk();
					ResetSize();
					isVisible = true;
				}

				_background.color = _initialBackgroundColor;

				SetWidthAndReposition();
			}

			// Runs on both press and release: with a visible scroll bar it re-enables autoscroll
			// and resets the view.
			if (_uiScrollView.ScrollBarIsVisible)
			{
				_isAutoScrollEnabled = true;
				_uiScrollView.Reset();
			}

			OnResizing(isVisible);
		}

		/// <summary>
		/// Example: softness 10 and height 30 give -20.
		/// </summary>
		private float GetFirstMessagePosition(int messHeight)
		{
			return -0.5f * (_clipSoftnessY + messHeight);
		}

		/// <summary>
		/// True while autoscroll is on or more than 60 seconds after it was switched off.
		/// </summary>
		private bool IsNeedToResetPosition()
		{
			return _isAutoScrollEnabled || Time.time - _autoScrollDisablingTime > AutoscrollResetDelay;
		}

		/// <summary>
		/// Chains each message below the previous one in id order, placing the first from the top.
		/// </summary>
		private void Reposition()
		{
			IOnScreenMessage lastMessage = null;
			foreach (var messageInUse in MessageInUse)
			{
				var current = messageInUse.Value;

				if (lastMessage == null)
					current.SetLocalPosition(0, GetFirstMessagePosition(current.Height));
				else
					current.SetAfter(lastMessage);

				lastMessage = current;
			}

			if (IsNeedToResetPosition() && _maxHeightReached)
				_uiScrollView.ResetPosition();
		}

		private void SetWidthAndReposition()
		{
			foreach (var messageInUse in MessageInUse)
				messageInUse.Value.SetWidth(Widget.width - _itemsPositionX, (int)(Widget.width * 0.9f - _itemsPositionX));

			// Repositioning is deferred through the launcher rather than done at once.
			_delayedStartLauncher.PerformAction(Reposition, 100);
		}
		#endregion

		#region Event Handling Methods
		private void OnMessageClicked(IOnScreenMessage message)
		{
			if (MessageClicked != null) MessageClicked(message);
		}

		/// <summary>
		/// Raises the event only when someone is subscribed.
		/// </summary>
		protected virtual void OnResizing(bool state)
		{
			if (Resizing != null) Resizing(state);
		}

		protected virtual void OnViewAreaShrunk()
		{
			if (ViewAreaShrunk != null) ViewAreaShrunk();
		}
		#endregion
	}
}
