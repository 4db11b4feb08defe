/*
 * Contract for a pooled on-screen text message with an id, metadata, pivot, text and height. It
 * can be chained after another message, placed in a scroll view and resized. It raises Clicked
 * carrying a message.
 */
using System;
using Planet.Enums;
using Planet.Tools.Pool;
using Planet.View.Game.Shared;
using Uniject;
using Uniject.Interface;
using UnityEngine;

namespace Planet.View.Shared.OnScreenMessage
{
	public interface IOnScreenMessage : IPoolable, IRuntimeInstantiatedItem, IReleasable, ITestableComponent
	{
		event Action<IOnScreenMessage> Clicked;

		ITransform CachedTransform { get; }
		int Id { get; }
		long Metadata { get; set; }
		UIWidget.Pivot Pivot { get; set; }
		int Height { get; }
		string Text { get; set; }

		void Cache(Action<IOnScreenMessage> cacheChatMessage, int delay);
		/// <summary>
		/// Only the first eight parameters are required; the rest default to no right label, no
		/// background, zero collider width and MessageSpriteType.None.
		/// </summary>
		void Initialize(string mainMessage, int id, bool isEnabled, Color color, UIWidget.Pivot pivot, int messageWith, int maxLines, ITransform parentTransform, string rightLabelText = null, bool withBackground = false, int collidersWidth = 0, MessageSpriteType messageSpriteType = MessageSpriteType.None);
		void SetAfter(IOnScreenMessage onScreenMessage);
		void SetColliderWidth(float width);
		void SetScrollView(UIScrollView scrollView);
		void StopAllDelayedInvocations();
		void SetWidth(int width, int colliderWidth);
	}
}
