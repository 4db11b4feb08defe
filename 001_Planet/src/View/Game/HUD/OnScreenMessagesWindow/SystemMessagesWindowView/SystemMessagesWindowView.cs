/*
 * Shows system messages in a HUD window using a fixed pool of message objects. Initialize creates
 * the pool once from the factory and puts every message in the cache. Add takes a cached message,
 * or reuses the entry returned by MessageInUse.Last() when the visible limit is reached, and gives
 * it a new id. While the window is shown, each message goes back to the cache after the show time.
 * Reposition stacks the in-use messages and grows the widget's top anchor by 22 per message. The
 * window is anchored to the hotbar widget passed to Initialize, and that anchor is re-applied
 * whenever the widget changes.
 */
using System.Linq;
using Ninject.Modules;
using Planet.Controller;
using Planet.Enums;
using Planet.Tools;
using Planet.Tools.Extensions;
using Planet.Tools.NGUIExtensions;
using Planet.View.Factory;
using Planet.View.Shared.OnScreenMessage;
using UnityEngine;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Game.HUD.OnScreenMessagesWindow.SystemMessagesWindowView
{
#pragma warning disable 0649
    class SystemMessagesWindowView : OnScreenMessagesWindowView, ISystemMessagesWindowView
    {
        [Specify("Items")]
        private GameObject _items;
#pragma warning restore 0649
        /// <summary>
        /// Local position of the first message in the stack; every other message is placed after
        /// the one before it by Reposition.
        /// </summary>
        private readonly Vector3 _firstItemPosition = new Vector3(0.0f, 11.0f);

        private readonly IDelayedStartLauncher _delayedStartLauncher;
        private readonly IPoolableFactory<IOnScreenMessage> _onScreenMessageFactory;
        private readonly UnityTransform _systemMessagesParent;
        private AnchorAdvanced _initialAnchor;
        /// <summary>
        /// Seconds a message stays before it is cached; the delays multiply it by 1000, so the
        /// default 5 gives 5000 ms.
        /// </summary>
        private int _showTimeInSecs = 5;

        public SystemMessagesWindowView(
            [Resource("Prefabs/View/Game/HUD/SystemMessagesWindow", ScenePath = "UI Root/Game/HUD")] TestableGameObject obj,
            IDelayedStartLauncher delayedStartLauncher,
            IPoolableFactory<IOnScreenMessage> onScreenMessageFactory) : base(obj)
        {
            _delayedStartLauncher = delayedStartLauncher;
            _onScreenMessageFactory = onScreenMessageFactory;
            DropWidgetsAnchor = false;
            // Messages are parented under the Items object, and SetScale rescales that object.
            _systemMessagesParent = new UnityTransform(_items);
        }

        public override IOnScreenMessage Add(string mainMessage, string message, Color color, MessageSpriteType messageSpriteType = MessageSpriteType.None)
        {
            IOnScreenMessage result;

            // At the visible limit an in-use message is recycled. Its pending delayed caching is
            // stopped so the old timer cannot return it while it shows the new text, and it is
            // removed under its old id before it gets a new one.
            if (MessageInUse.Count == MaxVisibleMessagesCount)
            {
                result = MessageInUse.Last().Value;
                result.StopAllDelayedInvocations();
                MessageInUse.Remove(result.Id);
            }
            else if (MessageInCache.Count > 0)
            {
                result = MessageInCache.Pop();
            }
            else
            {
                // Reached when nothing is cached and the limit is not hit, for example before
                // Initialize has filled the cache; callers get null.
                SLogger.LogError(SLogger.LogComponents.GUI, "MessageInCache is empty!");
                return null;
            }

            // Id-- gives the message the current Id and then lowers it, so each message gets a
            // lower id than the one before.
            result.Initialize(message, Id--, IsShown, color, MessagePivot, MessageWith, MaxLinesCount, _systemMessagesParent, null, true, messageSpriteType: messageSpriteType);

            if (IsShown)
            {
                // Only a visible window starts the timer. Messages added while hidden get their
                // timers from SetEnabled(true).
                result.Cache(CacheMessage, _showTimeInSecs * 1000);
            }

            MessageInUse.Add(result.Id, result);
            Reposition();
            return result;
        }

        public void Clear()
        {
            // Loops over a snapshot of the values, so any change CacheMessage makes to
            // MessageInUse does not affect the loop.
            var messagesList = new System.Collections.Generic.List<IOnScreenMessage>(MessageInUse.Values);
            foreach (var m in messagesList)
            {
                CacheMessage(m);
            }
        }

        public void Initialize(int maxMessagesCount, int maxLinesCount, int showTimeInSecs, UIWidget.Pivot pivot, UIWidget hotbarWidget)
        {
            // The hotbar anchor is rebuilt on every call, even when the pool already exists.
            _initialAnchor = new AnchorAdvanced(hotbarWidget.cachedTransform, new int[] { 0, 0, 0, 0 }, NGUIExtensions.AnchorRelative.LeftRightTop);

            // A non-empty factory means an earlier call built the pool. Later calls keep the first
            // message limits and show time.
            if (_onScreenMessageFactory.Any())
            {
                return;
            }

            Initialize(hotbarWidget.width, maxMessagesCount, maxLinesCount, pivot);

            _showTimeInSecs = showTimeInSecs;

            // Creates maxMessagesCount empty yellow messages at the window's scale and caches each
            // one at once.
            for (var i = 0; i < maxMessagesCount; i++)
            {
                var message = _onScreenMessageFactory.Create();

                message.Initialize(string.Empty, Id--, IsShown, Color.yellow, MessagePivot, MessageWith, MaxLinesCount, _systemMessagesParent, string.Empty);
                message.SetLocalScale(Obj.Transform.LocalScale);
                CacheMessage(message);
            }
        }

        public void SetVerticalOffset(Transform verticalOffset)
        {
            // Does nothing until Initialize has created messages through the factory.
            if (!_onScreenMessageFactory.Any())
            {
                return;
            }

            var newAnchor = new AnchorAdvanced(_initialAnchor);

            if (verticalOffset != null)
            {
                newAnchor.Top = verticalOffset;
                newAnchor.Bottom = verticalOffset;
            }

            // Raises the top by 22 per visible message. For example, 3 messages give 66.
            newAnchor.TopAbsolute = MessageInUse.Keys.Count * 22;

            Widget.SetAnchorAdvanced(newAnchor);
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            MessageInCache.Clear();
        }

        public override void SetScale(float scale)
        {
            // The items container gets the inverse scale; for example, a scale of 2 gives 0.5.
            _items.transform.localScale = Vector3.one / scale;
        }

        public void Reposition()
        {
            IOnScreenMessage lastMessage = null;

            // Walks the keys from last to first. The message at the highest index goes to
            // _firstItemPosition, and each earlier one is placed after the message handled just
            // before it.
            for (var i = MessageInUse.Keys.Count - 1; i >= 0; i--)
            {
#pragma warning disable 618
                
                var message = MessageInUse[MessageInUse.Keys[i]];

                if (lastMessage == null)
                {
                    message.SetLocalPosition(_firstItemPosition);
                }
                else
                {
                    message.SetAfter(lastMessage);
                }

                lastMessage = message;

#pragma warning restore 618
            }

            // Uses the same 22-per-message height as SetVerticalOffset.
            Widget.topAnchor.absolute = MessageInUse.Keys.Count * 22;

        }

        protected override void CacheMessage(IOnScreenMessage onScreenMessage)
        {
            base.CacheMessage(onScreenMessage);

            // Restacks only when a real message was cached.
            if (onScreenMessage != null)
            {
                Reposition();
            }
        }

        protected override void SetEnabled(bool value)
        {
            base.SetEnabled(value);

            foreach (var onScreenMessage in MessageInUse.Values)
            {
                // The local copy gives each lambda its own message to cache.
                var msg = onScreenMessage;
                msg.Enabled = value;

                if (value)
                {
                    // Every message still in use gets a fresh one-shot timer, so messages added
                    // while hidden also expire after the show time.
                    _delayedStartLauncher.PerformAction(() => CacheMessage(msg), _showTimeInSecs * 1000, repeat: false);
                }
            }

            if (value)
            {
                Reposition();
            }
        }

        protected override void WidgetOnChange()
        {
            base.WidgetOnChange();
            // After the base handling, puts back the plain hotbar anchor, dropping any offset set
            // by SetVerticalOffset.
            Widget.SetAnchorAdvanced(_initialAnchor);
        }
    }
#pragma warning restore 0649
}
