/*
 * Extends the interactable view controller for a menu. It raises escape, logout (with a bool),
 * shown and forcibly-shown events, and can join a map from player info, chunk positions and a
 * tick, start survival, or close for a server change.
 */
using System.Collections.Generic;
using protocol;

namespace Planet.Controller
{
    public interface IMainMenuController : IInteractableViewController
    {
        event System.Action EscapePressed;

        event System.Action<bool> LogoutPressed;

        event System.Action Shown;

        event System.Action ShownForcibly;

        void ForceJoinMap(pPlayerInfo playerInfo, List<pChunkPosition> pChunkPositions, long tick);

        void ForceStartSurvival();

        void ShowBackground(bool state = false);

        void ShowNicknameInputWindow();

        void ShowViewForcibly();

        void CloseToChangeServer();
    }
}
