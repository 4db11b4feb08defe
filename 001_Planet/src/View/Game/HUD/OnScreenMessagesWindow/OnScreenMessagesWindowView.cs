/*
 * Base for HUD windows that list on-screen messages. It keeps the messages in use, keyed by id in
 * ascending order, and a stack of disabled ones ready for reuse. Subclasses implement the coloured
 * Add and must call Initialize to set layout limits first. ToggleState gates visibility: Show does
 * nothing while it is false, and setting it shows or closes the window.
 */
using Planet.Enums;
using Planet.Tools;
using Planet.View.Shared.OnScreenMessage;
using System.Collections.Generic;
using Uniject;
using UnityEngine;

namespace Planet.View.Game.HUD.OnScreenMessagesWindow
{
	internal abstract class OnScreenMessagesWindowView : WidgetView, IOnScreenMessagesWindowViewBase
	{
		#region Fields
		/// <summary>
		/// Messages here are disabled and wait to be reused.
		/// </summary>
		protected readonly Stack<IOnScreenMessage> MessageInCache = new Stack<IOnScreenMessage>(5);
		/// <summary>
		/// Sorted by id, so Values[0] is the oldest when ids only grow.
		/// </summary>
		protected readonly SortedList<int, IOnScreenMessage> MessageInUse = new SortedList<int, IOnScreenMessage>(5);

		private bool _toggleState = true;
		#endregion

		#region Constructors
		protected OnScreenMessagesWindowView(TestableGameObject obj) : base(obj)
		{
		}
		#endregion

		#region Public Properties, Indexers
		protected int Id { get; set; }
		protected int MaxLinesCount { get; private set; }
		protected int MaxVisibleMessagesCount { get; private set; }
		protected UIWidget.Pivot MessagePivot { get; private set; }
		protected int MessageWith { get; private set; }
		#endregion

		#region Interface Methods
		public abstract IOnScreenMessage Add(string mainMessage, string message, Color color, MessageSpriteType messageSpriteType = MessageSpriteType.None);

		public IOnScreenMessage Add(string mainMessage, string message, MessageSpriteType messageSpriteType = MessageSpriteType.None)
		{
			// Defaults the colour to white.
			return Add(mainMessage, message, Color.white, messageSpriteType);
		}

		public bool ToggleState
		{
			get { return _toggleState; }
			set
			{
				_toggleState = value;
				SetEnabled(_toggleState);
			}
		}

		/// <summary>
		/// Sets the flag without calling SetEnabled, unlike the ToggleState setter.
		/// </summary>
		public void SetToggleState()
		{
			_toggleState = true;
		}

		public override void OnDestroy()
		{
			MessageInUse.Clear();
		}

		public override void Show()
		{
			if (ToggleState)
			{
				SetEnabled(true);
				base.Show();
			}
		}

		#endregion

		#region Methods
		/// <summary>
		/// Ignores null, pushes a message only if it is not already cached so it is never stacked
		/// twice, and always removes it from the in-use list.
		/// </summary>
		protected virtual void CacheMessage(IOnScreenMessage onScreenMessage)
		{
			if (onScreenMessage != null)
			{
				if (!MessageInCache.Contains(onScreenMessage))
				{
					MessageInCache.Push(onScreenMessage);
					onScreenMessage.Enabled = false;
				}
				MessageInUse.Remove(onScreenMessage.Id);
			}
		}
		#endregion

		#region Protected Properties
		protected UITablePositioned UITable { get; set; }
		#endregion

		#region Protected Methods
		protected void Initialize(int width, int maxMessagesCount, int maxLinesCount, UIWidget.Pivot pivot)
		{
			MessageWith = width;
			MaxVisibleMessagesCount = maxMessagesCount;
			MaxLinesCount = maxLinesCount;
			MessagePivot = pivot;

			// Only logs the error; the value is kept anyway.
			if (MaxVisibleMessagesCount < 1) SLogger.LogError("IOnScreenMessagesWnd: MaxVisibleMessagesCount < 1");
		}

		protected virtual void SetEnabled(bool value)
		{
			if (value) base.Show();
			else Close();
		}
		#endregion
	}
}
