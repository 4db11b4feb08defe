/*
 * Declares the map window view contract: home and teleport events, a drop-down transform, a
 * gesture flag, and initialization from position, map type and spawn zones.
 */
using System;
using Planet.Enums;
using Planet.Tools.Map;
using Planet.View.Shared.DropDown.DropDownItem;
using protocol;
using System.Collections.Generic;
using Planet.Tools;
using Uniject;

namespace Planet.View.Game.Windows.MapViewWindow
{
    public interface IMapWindowView : IOffsettableView
    {
        event Action HomeButtonClick;
        /// <summary>
        /// Carries a nullable Vector2i, so a teleport click may come without a position.
        /// </summary>
        event Action<Vector2i?> TeleportButtonClick;
        ITransform DropDownTransform { get; }
        Vector3i LastCorrectCoordinates { get; }
        bool ProcessFingerGestures { get; set; }

        void Initialize(Vector2i position, string teleportButtonText, MapType mapType, List<IDropDownItem<pSpawnZone>> list, pSpawnZone selectedSpawnZone);
        void SetLastMapPosition(Vector3i lastMapPosition);
    }
}
