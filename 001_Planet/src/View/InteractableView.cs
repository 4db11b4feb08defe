/*
 * Base for views that react to keys while shown: Show subscribes to the per-frame Update event,
 * Close and Release unsubscribe, and each frame Escape raises EscapePressed while Return goes to
 * an overridable hook.
 */
using System;
using System.Collections.Generic;
using Ninject;
using Planet.View.UIRootInheritor;
using UnityEngine;
using Uniject;
using Uniject.Impl;
using Uniject.Interface;

namespace Planet.View
{
    public abstract class InteractableView : View, IInteractableView
    {
        protected InteractableView(TestableGameObject obj)
            : base(obj) {}

        [Inject]
        public IUnityEventService UnityEventService { get; set; }

        public event Action EscapePressed;

        public override IList<IReleasable> Release() {
            UnityEventService.Update -= UnityEventServiceOnUpdate;
            return base.Release();
        }

        public override void Close() {
            UnityEventService.Update -= UnityEventServiceOnUpdate;
            base.Close();
        }

        public override void Show() {
            // The Enabled guard stops a second subscription, which would run the key check twice
            // per frame.
            if (Enabled)
                return;
            UnityEventService.Update += UnityEventServiceOnUpdate;
            base.Show();
        }

        private void UnityEventServiceOnUpdate() {
            // The else-if means Escape wins when both keys are released in the same frame.
            if (Input.GetKeyUp(KeyCode.Escape))
                OnEscapePressed();
            else if (Input.GetKeyUp(KeyCode.Return))
                OnKeyPressed(KeyCode.Return);
        }

        protected virtual void OnEscapePressed() {
            if (EscapePressed != null)
                EscapePressed();
        }

        /// <summary>
        /// Empty by default; subclasses override it to react to Return.
        /// </summary>
        protected virtual void OnKeyPressed(KeyCode keyCode) {}
    }
}
