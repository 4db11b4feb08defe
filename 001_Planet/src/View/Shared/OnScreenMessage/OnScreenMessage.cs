/*
 * A poolable on-screen text message with a main label, an optional right-hand label, a prefix
 * sprite or a second sprite, and an optional background. Initialize lays it out in one of three
 * ways: plain text, prefix sprite with text, or two columns. In each case CalculateSize sets the
 * line count and the collider is resized to match. Callers stack messages with SetAfter, can
 * schedule a delayed callback through Cache, and receive label clicks through Clicked.
 */
using System;
using Planet.Controller;
using Planet.Enums;
using Planet.Tools.NGUIExtensions;
using Planet.View.Game.Shared;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Shared.OnScreenMessage
{
	public class OnScreenMessage : RuntimeInstantiatedItem, IOnScreenMessage
	{
		#region Fields

		private readonly IGenericFactory<IDelayedStartLauncher> _factory;
		private IDelayedStartLauncher _delayedStartLauncher;
		[Specify("BackgroundSprite")]
		private UISprite _background;
		[Specify("TextLabel")]
		private UILabel _label;
		[Specify("TextLabelRight")]
		private UILabel _labelRight;
		private int _maxLines;
		[Specify("Sprite")]
		private UISprite _prefixSprite;
		[Specify("SpriteMurdered")]
		private UISprite _spriteMurdered;

		#endregion Fields

		#region Constructors

		public OnScreenMessage([Resource("Prefabs/View/Shared/OnScreenMessage")]TestableGameObject obj, IGenericFactory<IDelayedStartLauncher> factory)
			: base(obj)
		{
			_factory = factory;

			CachedTransform = Obj.Transform;
			// Only clicks on the main label raise Clicked.
			UIEventListener.Get(_label.gameObject).onClick += go => LabelOnClick();
		}

		#endregion Constructors

		#region Properties
		private IDelayedStartLauncher DelayedStartLauncher
		{
			// The launcher comes from the factory the first time it is needed and is reused after
			// that.
			get { return _delayedStartLauncher ?? (_delayedStartLauncher = _factory.Create()); }
		}
		#endregion Properties

		#region Implementation of IOnScreenMessage

		public ITransform CachedTransform { get; private set; }

		public int Id { get; protected set; }

		public long Metadata { get; set; }

		public UIWidget.Pivot Pivot
		{
			get { return _label.pivot; }

			set { _label.pivot = value; }
		}

		public int Height
		{
			// With a background the row is as tall as the background; otherwise it is as tall as
			// the printed text.
			get { return _background.enabled ? _background.height : (int) _label.printedSize.y; }
		}

		public void Cache(Action<IOnScreenMessage> cacheChatMessage, int delay)
		{
			// After the delay, the callback receives this message.
			DelayedStartLauncher.PerformAction(() => cacheChatMessage(this), delay, true, false);
		}

		public string Text
		{
			get { return _label.text; }

			set { _label.text = value; }
		}

		public event Action<IOnScreenMessage> Clicked;

		public void Initialize(string mainMessage, int id, bool isEnabled, Color color, UIWidget.Pivot pivot, int messageWith, int maxLines, ITransform parentTransform, string rightLabelText = null, bool withBackground = false, int collidersWidth = 0, MessageSpriteType messageSpriteType = MessageSpriteType.None)
		{
			// The id is zero-padded to seven digits, so 42 becomes "0000042".
			Initialize(parentTransform, id.ToString("0000000"));

			Id = id;
			_maxLines = maxLines;
			Pivot = pivot;

			_label.color = color;
			_label.overflowMethod = UILabel.Overflow.ResizeFreely;
			_label.fontSize = LabelHeight;
			_label.height = LabelHeight;
			if(withBackground)
			{
				// Moves the prefix sprite to the left edge of the message: a width of 300 and a
				// sprite of 20 give x = -140.
				_prefixSprite.SetLocalPosition(new Vector3(-(messageWith - _prefixSprite.width) * 0.5f, _prefixSprite.transform.position.y, _prefixSprite.transform.position.z));
				_background.pivot = pivot;
			}
			_background.enabled = withBackground;

			Text = mainMessage;

			// With no sprite type, the label starts at the origin and uses the full width.
			if (messageSpriteType == MessageSpriteType.None)
			{
				_prefixSprite.enabled = false;
				_labelRight.enabled = false;
				_spriteMurdered.enabled = false;
				_label.SetLocalPosition(Vector2.zero);
				CalculateSize(_label, messageWith);
				_label.width = messageWith;
			}
			else
			{
				_label.maxLineCount = _maxLines;
				// Multi-line messages grow in height, while single-line messages shrink their text
				// instead.
				_label.overflowMethod = _maxLines > 1
											? UILabel.Overflow.ResizeHeight
											: UILabel.Overflow.ShrinkContent;

				// The extra 4 leaves a gap between the sprite and the text.
				var spriteWidth = _prefixSprite.width + 4;
				_prefixSprite.spriteName = messageSpriteType.ToString().ToLower();

				if (string.IsNullOrEmpty(rightLabelText))
				{
					_prefixSprite.enabled = true;
					_spriteMurdered.enabled = false;
					_labelRight.enabled = false;
					// The label moves right by the sprite width and loses that much width.
					CalculateSize(_label, messageWith - spriteWidth);
					_label.SetLocalPosition(new Vector2(spriteWidth, 0));
					_label.width = messageWith - spriteWidth;
				}
				else
				{
					_labelRight.text = rightLabelText;
					_prefixSprite.enabled = false;
					_label.SetLocalPosition(Vector2.zero);
					_spriteMurdered.enabled = true;
					_labelRight.enabled = true;
					// Two columns share what the sprite leaves: a width of 300 and a sprite of 20
					// give (300 - 24) / 2 = 138.
					CalculateSize(_label, (messageWith - spriteWidth) / 2);
					_label.width = (messageWith - spriteWidth) / 2;
					_labelRight.maxLineCount = maxLines;
				}
			}

			Enabled = isEnabled;
			SetColliderSize(collidersWidth);
		}

		public void SetAfter(IOnScreenMessage onScreenMessage)
		{
			var localPosition = CachedTransform.LocalPosition;
			var y = onScreenMessage.CachedTransform.LocalPosition.y;
			// Moves away from zero past the other message by half of both heights. If the other
			// message sits at y = -30 and the heights are 22 and 18, this one goes to -50.
			localPosition.y = y + MathU.Sign(y) * (Height + onScreenMessage.Height) * 0.5f;
			CachedTransform.LocalPosition = localPosition;
		}

		public virtual void SetColliderWidth(float width)
		{
			var boxCollider = (BoxCollider) _label.GetComponent<Collider>();

			// Centering at width / 2 makes the collider start at the label's origin and extend to
			// the right.
			boxCollider.center = new Vector2(width * 0.5f, boxCollider.center.y);
			boxCollider.size = new Vector2(width, boxCollider.size.y);
		}

		public virtual void SetScrollView(UIScrollView scrollView)
		{
			// Dragging on the label scrolls the view, and the right label is pinned to the scroll
			// view's right edge.
			_label.gameObject.AddComponent<UIDragScrollView>().scrollView = scrollView;
			var anchors = _labelRight.GetAnchorsAdvanced();
			anchors.Right = scrollView.transform;
			anchors.RightAbsolute = 0;
			_labelRight.SetAnchorAdvanced(anchors);
		}

		public void SetWidth(int width, int colliderWidth)
		{
			// Layouts with a sprite keep the widths set in Initialize, so this call changes
			// nothing for them.
			if (_prefixSprite.enabled || _spriteMurdered.enabled)
			{
				return;
			}
			CalculateSize(_label, width);
			_label.width = width;
			SetColliderSize(colliderWidth);
		}

		public void StopAllDelayedInvocations()
		{
			DelayedStartLauncher.StopAll();
		}

		public const int BackgroundHeight = 22;
		/// <summary>
		/// This is both the measuring font size and the height of one text line.
		/// </summary>
		public const int LabelHeight = 18;

		#endregion Implementation of IOnScreenMessage
		public void OnGetFromPool()
		{
		}

		public void OnPutToPool()
		{
			// Disabling the message on return to the pool hides it until it is initialized again.
			Enabled = false;
		}
		#region Methods

		/// <summary>
		/// Measures the text on one line at LabelHeight, then divides by the width to get the line
		/// count, clamped between 1 and _maxLines. The label is then fixed at that many lines and
		/// switched to shrink mode at font size 40, so the text scales down to fit. _maxLines must
		/// already be set. Example: 450 printed over 200 gives 3 lines, capped to 2 when _maxLines
		/// is 2, for a height of 36.
		/// </summary>
		private void CalculateSize(UILabel uiLabel, int messageWith)
		{
			uiLabel.overflowMethod = UILabel.Overflow.ResizeFreely;
			uiLabel.fontSize = LabelHeight;
			uiLabel.height = LabelHeight;
			var lineCount = MathU.Clamp(MathU.CeilToInt(uiLabel.printedSize.x / messageWith), 1, _maxLines);
			uiLabel.maxLineCount = lineCount;
			uiLabel.overflowMethod = UILabel.Overflow.ShrinkContent;
			uiLabel.height = LabelHeight * lineCount;
			uiLabel.fontSize = 40;
		}

		private void LabelOnClick()
		{
			OnClick();
		}

		private void OnClick()
		{
			var clicked = Clicked;
			if (clicked != null)
			{
				clicked(this);
			}
		}

		private void SetColliderSize(int collidersWidth)
		{
			var collider = _label.GetComponent<BoxCollider>();
			// The collider is as wide as given and as tall as the printed text, centered at half
			// its width so it starts at the label's origin.
			collider.size = new Vector3(collidersWidth, _label.printedSize.y, collider.size.z);
			collider.center = new Vector3(collidersWidth * 0.5f, 0, collider.center.z);
		}

		#endregion Methods
	}
}
