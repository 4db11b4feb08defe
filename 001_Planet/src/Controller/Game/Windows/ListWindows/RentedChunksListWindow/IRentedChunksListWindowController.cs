/*
 * Rented-chunks list contract opened relative to a reference point. Closed returns an action type,
 * a list of chunk positions, an int, a long and a string in one event.
 */
namespace Planet.Controller.Game.Windows.ListWindows.RentedChunksListWindow
{
    using System;
    using System.Collections.Generic;
    using Enums.View;
    using Tools.Map;

    public interface IRentedChunksListWindowController : IInteractableViewController
    {
        void Show(Vector2i referencePoint);

        event Action<RentedChunksListWindowActionType, List<Vector2i>, int, long, string> Closed;
    }
}
