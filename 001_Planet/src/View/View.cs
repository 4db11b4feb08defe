/*
 * Base class for every view. It normalizes the prefab on construction, starts it hidden, and
 * tracks localization updates. Show and Close toggle the object and raise StateChanged, and
 * Show(zIndex) shifts all widget depths by 100 per index level. Initialize must run after
 * injection and before use, because it subscribes to the injected LocalizationService. Release and
 * OnDestroy tear the view down and raise Destroyed.
 */
namespace Planet.View
{
    using System;
    using System.Collections.Generic;
    using Ninject;
    using Service.Localization;
    using Uniject;
    using Uniject.Impl;
    using Uniject.Interface;
    using UnityEngine;

    public abstract class View : TestableComponent, IView
    {
        /// <summary>
        /// The label font is swapped and the scale reset to one, and the object is deactivated so a
        /// view stays hidden until Show.
        /// </summary>
        protected View(TestableGameObject obj) : base(obj)
        {
            var go = ((UnityGameObject) obj).obj;
            var t = go.transform;
            t.ChangeLabelFont();
            t.localScale = Vector3.one;
            Obj.SetActive(false);
        }

        /// <summary>
        /// The depth offset currently added to all widgets. It lets Show(zIndex) apply only the
        /// difference from the last call.
        /// </summary>
        private int _appliedDepth;

        [Inject]
        public ILocalizationService LocalizationService { get; set; }

        public virtual void Initialize()
        {
            LocalizationService.LocalizationChanged += LocalizationServiceOnLocalizationChanged;
            UpdateLocalization();
        }

        public event Action Destroyed;
        public event Action<bool> StateChanged;
        public bool IsShown { get { return Obj.activeSelf; } }

        /// <summary>
        /// Release clears both events before destroying the object. It returns an empty list
        /// because the base view owns no other releasables.
        /// </summary>
        public virtual IList<IReleasable> Release()
        {
            Destroyed = null;
            StateChanged = null;
            Obj.Destroy();
            return new List<IReleasable>();
        }

        public override void OnDestroy()
        {
            OnDestroyed();
            base.OnDestroy();
            // The handler is removed after OnDestroyed, so listeners of Destroyed can still see
            // the service subscribed.
            LocalizationService.LocalizationChanged -= LocalizationServiceOnLocalizationChanged;
        }

        public virtual void Close()
        {
            Enabled = false;
            OnStateChanged(false);
        }

        public virtual void Show()
        {
            Enabled = true;
            OnStateChanged(true);
        }

        public virtual void Show(int zIndex)
        {
            Show();
            // For example, going from zIndex 1 to 3 adds 300 - 100 = 200 to every widget's depth,
            // and _appliedDepth becomes 300.
            AdjustDepth(zIndex*100 - _appliedDepth);
            _appliedDepth = zIndex*100;
        }

        private void LocalizationServiceOnLocalizationChanged()
        {
            UpdateLocalization();
        }

        protected void AdjustDepth(int adjustment)
        {
            // The true argument includes inactive children, so hidden widgets keep the same
            // relative depth.
            var widgets = ((UnityGameObject) Obj).obj.gameObject.GetComponentsInChildren<UIWidget>(true);
            for (var i = 0; i < widgets.Length; i++)
            {
                var widget = widgets[i];
                widget.depth += adjustment;
            }
        }

        protected void OnDestroyed()
        {
            if (Destroyed != null) Destroyed();
        }

        protected virtual void OnStateChanged(bool obj)
        {
            var handler = StateChanged;
            if (handler != null) handler(obj);
        }

        protected virtual void UpdateLocalization()
        {
        }
    }
}
