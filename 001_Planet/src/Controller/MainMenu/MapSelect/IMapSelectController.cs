/*
 * Main-menu contract that raises Selected with the chosen map type.
 */
namespace Planet.Controller.MainMenu.MapSelect
{
    using System;
    using Enums;

    public interface IMapSelectController : IInteractableViewController
    {
        event Action<MapType> Selected;
    }
}
