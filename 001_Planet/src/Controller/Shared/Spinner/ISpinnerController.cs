/*
 * Interactable spinner contract shown with a waiting type and seconds, defaulting to None and 3.
 * Interrupted carries a waiting type.
 */
namespace Planet.Controller.Shared.Spinner
{
    using System;
    using Enums;

    public interface ISpinnerController : IInteractableViewController
    {
        event Action<WaitingType> Interrupted;
        void Show(WaitingType waitingType = WaitingType.None, long waitingSeconds = 3);
    }
}
