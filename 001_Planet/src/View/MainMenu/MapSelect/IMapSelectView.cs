/*
 * Declares the map select view: events for button presses, the map type of the centered child, and
 * readiness with a Vector2, plus its scroll view and calls to initialize, center and recenter.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map;
using Planet.View.MainMenu.MapSelect.MapSelectItem;
using Planet.View.MainMenu.MapSelectView;
using System;
using UnityEngine;
using Uniject;

namespace Planet.View.MainMenu.MapSelect
{
    interface IMapSelectView : IInteractableView
	{
        event Action<bool> ButtonPressed;
        event Action<MapType> ChildCentered;
        event Action<Vector2> Ready;
        UIScrollView List { get;  }

        void CenterOnChild(IMapSelectListItem item, MapType mapType);
        void Initialize(int count, MapType currentMapType);
        void Recenter();
	}
}
