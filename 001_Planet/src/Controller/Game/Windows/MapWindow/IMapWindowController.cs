/*
 * Map-window contract opened at a position with a teleport button caption and a map type. Closed
 * reports the button and a nullable position that may be empty.
 */
namespace Planet.Controller.Game.Windows.MapWindow
{
    using System;
    using Enums;
    using Enums.View;
    using Tools.Map;

    public interface IMapWindowController : IViewController
    {
        void Show(Vector2i position, string teleportButtonText, MapType mapType);

        event Action<WindowButtonType, Vector2i?> Closed;
    }
}
