namespace Planet.Controller
{
    /// <summary>
    /// A window kept on the modal stack above the main view stack.
    /// </summary>
    public interface IModalBaseViewController : IInteractableViewController
    {
    }
}
