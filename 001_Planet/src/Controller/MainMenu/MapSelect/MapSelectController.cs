/*
 * Shows one list item for every MapType value and reports which map the player picks. The
 * constructor builds and chains the items and marks the item for the map last chosen in the
 * options. Once the view reports Ready, every item is sized and the list is centered on that
 * marked item. Arrow buttons then step from the map the view last centered on. A click on an item
 * raises Selected with that item's map type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Planet.Controller.Shared.AdsTools;
using Planet.Enums;
using Planet.Service.Options;
using Planet.Tools.Extensions;
using Planet.Tools.NGUIExtensions;
using Planet.View;
using Planet.View.Game.Shared.ListItem;
using Planet.View.MainMenu.MapSelect;
using Planet.View.MainMenu.MapSelect.MapSelectItem;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.Controller.MainMenu.MapSelect
{
    /// <summary>
    /// The view keeps track of which child is centered, and this controller keeps a copy of it in
    /// _lastMapType, which ChildCentered and the arrow buttons update.
    /// </summary>
    internal class MapSelectController : InteractableViewController, IMapSelectController
    {
        public event Action<MapType> Selected;
        /// <summary>
        /// Holds one item per MapType value, so ContainsKey also tells whether a stepped map type
        /// is defined.
        /// </summary>
        private readonly Dictionary<MapType, IMapSelectListItem> _items;
        private readonly IMapSelectView _view;

        private MapType _lastMapType;
        /// <summary>
        /// Set only during construction, and used just once in ViewOnReady for the first centering.
        /// </summary>
        private IMapSelectListItem _selected;

        public MapSelectController(
            IMapSelectView view,
            IViewStack viewStack,
            IAdsToolsController adsToolsController,
            IGenericFactory<IMapSelectListItem> factory,
            IOptionsService optionsService)
            : base(viewStack, adsToolsController, view)
        {
            _view = view;
            _view.ButtonPressed += ViewOnButtonPressed;
            _view.ChildCentered += ViewOnChildCentered;
            _view.Ready += ViewOnReady;
            // Every item is parented under the view's list object through this one shared
            // transform wrapper.
            var itemTransform = new UnityTransform(_view.List.gameObject);
            var mapTypes = Enum.GetValues(typeof(MapType)).Cast<MapType>().ToList();
            _items = new Dictionary<MapType, IMapSelectListItem>(mapTypes.Count);

            IMapSelectListItem last = null;
            foreach (var mapType in mapTypes)
            {
                var item = factory.Create();
                item.Initialize(itemTransform, mapType, _view.List);
                // Each item is placed to the right of the one before it, spaced by the panel's
                // view width; the first item has no predecessor and gets null.
                item.SetAfter(SetAfterDirection.Right, last, _view.List.panel.GetViewSize().x);
                item.Clicked += ItemOnClicked;
                _items.Add(mapType, item);
                last = item;

                // The view is initialized only when a map type matches the stored last choice, and
                // it is given the item count and that map type.
                if (mapType == optionsService.Options.LastMapType)
                {
                    _selected = item;
                    _view.Initialize(mapTypes.Count, mapType);
                }
            }
        }

        private void ItemOnClicked(IListItem listItem)
        {
            OnSelected(listItem.GetValue<MapType>());
        }

        private void ViewOnButtonPressed(bool right)
        {
            _view.List.StopScroll();

            // Enum arithmetic moves to the neighbouring underlying value; for example, from the
            // last defined value, +1 has no item and the else branch runs.
            var newMapType = _lastMapType + (right ? 1 : -1);
            if (_items.ContainsKey(newMapType))
            {
                _lastMapType = newMapType;
                var newItem = _items[newMapType];
                _view.CenterOnChild(newItem, newMapType);
            }
            else
            {
                // At either end of the list, the list is pushed 50 units against the pressed
                // direction and then recentered, so the press gives feedback without changing the
                // map.
                _view.List.MoveRelative((right ? Vector3.left : Vector3.right)*50);
                _view.Recenter();
            }
        }

        private void ViewOnChildCentered(MapType mapType)
        {
            _lastMapType = mapType;
        }

        /// <summary>
        /// The Vector2 from the view is the size given to every item; sizing comes before centering
        /// so the list centers on the item's final geometry.
        /// </summary>
        private void ViewOnReady(Vector2 vector2)
        {
            foreach (var item in _items)
            {
                item.Value.SetSize(vector2);
            }

            // Looks up the map type of the stored item by reference, because the view's
            // CenterOnChild needs both the item and its key.
            var key = _items.FirstOrDefault(x => x.Value == _selected).Key;
            _view.CenterOnChild(_selected, key);
            _selected = null;
        }

        protected virtual void OnSelected(MapType type)
        {
            Action<MapType> handler = Selected;
            if (handler != null)
            {
                handler(type);
            }
        }
    }
}
