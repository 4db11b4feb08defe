/*
 * Keeps the open interactable view controllers in last-in, first-out order over a List-backed
 * stack. Unlike Stack<T>, this stack can also remove a controller from any position. Peek and Pop
 * return null instead of throwing on an empty stack. Clear closes every controller before emptying
 * the stack.
 */
namespace Planet.View
{
    using System;
    using System.Collections.Generic;
    using Controller;

    public class ViewStack : IViewStack
    {
        protected readonly ListStack<IInteractableViewController> Stack = new ListStack<IInteractableViewController>();

        public bool Any()
        {
            return Stack.Count > 0;
        }

        /// <summary>
        /// Controllers are closed from a snapshot taken before the loop, from the bottom of the
        /// stack to the top. Close(true) can then change the stack without affecting the iteration,
        /// and the stack is emptied afterwards.
        /// </summary>
        public void Clear()
        {
            if (Stack.Count == 0) return;
            var viewControllers = new IInteractableViewController[Stack.Count];
            Stack.CopyTo(viewControllers);
            for (var i = 0; i < viewControllers.Length; i++)
            {
                var viewController = viewControllers[i];
                viewController.Close(true);
            }
            Stack.Clear();
        }

        public bool Contains(IInteractableViewController modalViewController)
        {
            return Stack.Contains(modalViewController);
        }

        public int Count
        {
            get { return Stack.Count; }
        }

        /// <summary>
        /// The emptiness check is needed because ListStack.Peek indexes position Count - 1, which
        /// throws on an empty list.
        /// </summary>
        public IInteractableViewController Peek()
        {
            return Stack.Count == 0 ? null : Stack.Peek();
        }

        public IInteractableViewController Pop()
        {
            return Stack.Count == 0 ? null : Stack.Pop();
        }

        public virtual void Push(IInteractableViewController viewController)
        {
            Stack.Push(viewController);
        }

        public void Remove(IInteractableViewController interactableViewController)
        {
            Stack.Remove(interactableViewController);
        }

        /// <summary>
        /// A stack whose top is the last list element. Enumeration and CopyTo run from bottom to
        /// top in push order, which is the reverse of Stack&lt;T&gt;.
        /// </summary>
        protected class ListStack<T> : IEnumerable<T>
        {
            private readonly List<T> _items = new List<T>();

            public ListStack()
            {
            }

            public int Count
            {
                get { return _items.Count; }
            }

            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }

            public IEnumerator<T> GetEnumerator()
            {
                return _items.GetEnumerator();
            }

            public void Clear()
            {
                _items.Clear();
            }

            public bool Contains(T item)
            {
                return _items.Contains(item);
            }

            public void CopyTo(T[] array, int index)
            {
                _items.CopyTo(array, index);
            }

            public void CopyTo(T[] array)
            {
                _items.CopyTo(array);
            }

            public T Peek()
            {
                return _items[_items.Count - 1];
            }

            public T Pop()
            {
                // On an empty stack this returns default(T), which is null for the controller
                // interface.
                if (_items.Count <= 0) return default(T);
                var item = _items[_items.Count - 1];
                _items.RemoveAt(_items.Count - 1);
                return item;
            }

            public void Push(T item)
            {
                _items.Add(item);
            }

            /// <summary>
            /// Only the first matching occurrence is removed, and a missing item is ignored.
            /// </summary>
            public void Remove(T item)
            {
                _items.Remove(item);
            }
        }
    }
}
