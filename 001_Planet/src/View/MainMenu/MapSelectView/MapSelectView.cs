using System;
using System.Collections.Generic;
using System.Linq;
using Planet.Enums;
using Planet.Tools.NGUIExtensions;
using Planet.View.MainMenu.MapSelect;
using Planet.View.MainMenu.MapSelect.MapSelectItem;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;
using Uniject.Interface;
using UnityEngine;

namespace Planet.View.MainMenu.MapSelectView
{
    /// <summary>
    /// Map carousel: the list holds one item per map type side by side, one view wide each, and
    /// the arrows step between them. Centering moves the list so the item sits in the middle of
    /// the list's panel.
    /// </summary>
    internal class MapSelectView : InteractableView, IMapSelectView
    {
        [Specify]
        private UIWidget _widget;
        [Specify("BackButton")]
        private UIButtonAdv _backButton;
        [Specify("LeftButton")]
        private UIButtonAdv _leftButton;
        [Specify("RightButton")]
        private UIButtonAdv _rightButton;
        [Specify("List")]
        private UIScrollView _list;

        private readonly List<MapType> _mapTypes = Enum.GetValues(typeof(MapType)).Cast<MapType>().ToList();
        private int _count;
        private MapType _currentMapType;
        private bool _isReady;

        public MapSelectView([Resource("Prefabs/View/MainMenu/MapSelect", ScenePath = "UI Root/MainMenu")] TestableGameObject obj,
            IUIRootInheritor rootInheritor)
            : base(obj)
        {
            _leftButton.Clicked += () => OnButtonPressed(false);
            _rightButton.Clicked += () => OnButtonPressed(true);
            // Back goes the same way as Escape.
            _backButton.Clicked += OnEscapePressed;
            _widget.SetAnchor(rootInheritor.Transform);
        }

        public event Action<bool> ButtonPressed;
        public event Action<MapType> ChildCentered;
        public event Action<Vector2> Ready;

        public UIScrollView List
        {
            get { return _list; }
        }

        public void CenterOnChild(IMapSelectListItem item, MapType mapType)
        {
            if (item == null)
            {
                return;
            }

            CenterOn(((ITestableComponent)item).Obj.Transform.LocalPosition.x);
            _currentMapType = mapType;
            OnChildCentered(mapType);
        }

        public void Initialize(int count, MapType currentMapType)
        {
            _count = count;
            _currentMapType = currentMapType;
        }

        /// <summary>
        /// Centers the item nearest to the middle of the view; items are the list's children in
        /// map type order.
        /// </summary>
        public void Recenter()
        {
            var center = ViewCenter;
            var children = _list.transform.Cast<Transform>().ToList();
            var nearest = -1;
            for (var i = 0; i < children.Count && i < _count; i++)
            {
                if (nearest < 0 || Mathf.Abs(children[i].localPosition.x - center) < Mathf.Abs(children[nearest].localPosition.x - center))
                {
                    nearest = i;
                }
            }

            if (nearest < 0 || nearest >= _mapTypes.Count)
            {
                return;
            }

            CenterOn(children[nearest].localPosition.x);
            _currentMapType = _mapTypes[nearest];
            OnChildCentered(_currentMapType);
        }

        /// <summary>
        /// The first showing reports the view size, which is the size of each item.
        /// </summary>
        public override void Show()
        {
            base.Show();
            if (_isReady)
            {
                return;
            }

            _isReady = true;
            var handler = Ready;
            if (handler != null) handler(_list.panel.GetViewSize());
        }

        public override IList<IReleasable> Release()
        {
            ButtonPressed = null;
            ChildCentered = null;
            Ready = null;
            return base.Release();
        }

        /// <summary>
        /// Middle of the visible area in the list's own coordinates.
        /// </summary>
        private float ViewCenter
        {
            get
            {
                var panel = _list.panel;
                return panel.baseClipRegion.x + panel.clipOffset.x;
            }
        }

        private void CenterOn(float localX)
        {
            _list.StopScroll();
            _list.MoveRelative(new Vector3(ViewCenter - localX, 0f, 0f));
        }

        private void OnButtonPressed(bool right)
        {
            var handler = ButtonPressed;
            if (handler != null) handler(right);
        }

        private void OnChildCentered(MapType mapType)
        {
            var handler = ChildCentered;
            if (handler != null) handler(mapType);
        }
    }
}
