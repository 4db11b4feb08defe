using System;
using UnityEngine;

namespace Planet.Tools
{
    /// <summary>
    /// Tells when the object's renderer comes into or goes out of a camera's view (the engine calls
    /// OnBecameVisible / OnBecameInvisible on the object's components).
    /// </summary>
    public class VisibilityChecker : MonoBehaviour
    {
        public event Action Visible;

        public event Action Invisible;

        public bool IsVisible { get; private set; }

        public void OnBecameVisible()
        {
            IsVisible = true;
            Action handler = Visible;
            if (handler != null)
            {
                handler();
            }
        }

        public void OnBecameInvisible()
        {
            IsVisible = false;
            Action handler = Invisible;
            if (handler != null)
            {
                handler();
            }
        }
    }
}
