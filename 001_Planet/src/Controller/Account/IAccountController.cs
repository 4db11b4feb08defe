/*
 * Declares the account controller contract: an interactable, releasable view controller. It raises
 * parameterless events for escape, failed login, quitting, remote logout, failed session restore
 * and server change, and exposes two entry calls whose flags default to false.
 */
using Uniject.Interface;

namespace Planet.Controller.Account
{
  public interface IAccountController : IInteractableViewController, IReleasable
  {
    event System.Action EscapePressed;

    event System.Action LoginFailed;

    event System.Action QuitGame;

    event System.Action RemoteLogout;

    event System.Action RestoreSessionFailed;

    event System.Action ChangeServer;

    void ProcessConnectionSuccessful(bool connectingToTheOtherServer = false);

    void Login(bool isGuestAutoLogin = false);
  }
}
