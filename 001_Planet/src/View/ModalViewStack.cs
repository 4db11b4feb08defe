using Planet.Controller;

namespace Planet.View
{
    /// <summary>
    /// The modal windows' own stack, kept apart from the main view stack. A window is on it at
    /// most once: showing a window that is already there (the one beneath a closed modal is shown
    /// again) moves it to the top instead of adding it twice.
    /// </summary>
    public class ModalViewStack : ViewStack, IModalViewStack
    {
        public override void Push(IInteractableViewController viewController)
        {
            Stack.Remove(viewController);
            base.Push(viewController);
        }
    }
}
