using Planet.Controller;

namespace Planet.View
{
    /// <summary>
    /// The stack of shown windows: only the top one is visible, and closing it shows the one
    /// beneath. Peek and Pop return null on an empty stack.
    /// </summary>
    public interface IViewStack
    {
        int Count { get; }

        bool Any();

        /// <summary>
        /// Closes every window on the stack (forcibly) and empties it.
        /// </summary>
        void Clear();

        bool Contains(IInteractableViewController viewController);
        IInteractableViewController Peek();
        IInteractableViewController Pop();
        void Push(IInteractableViewController viewController);
        void Remove(IInteractableViewController viewController);
    }
}
