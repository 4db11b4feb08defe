using System;
using UnityEngine;

namespace Planet.Tools
{
    /// <summary>
    /// Passes on the static finger events of the touch gestures library, so the client's classes
    /// receive them as an injected service.
    /// </summary>
    public class FingerGesturesWrapper : IFingerGesturesWrapper
    {
        public FingerGesturesWrapper()
        {
            FingerGestures.FingerDown += (index, position) => Raise(FingerDown, index, position);
            FingerGestures.FingerMove += (index, position) => Raise(FingerMove, index, position);
            FingerGestures.FingerStationary += (index, position) => Raise(FingerStationary, index, position);
            FingerGestures.FingerUp += (index, position) => Raise(FingerUp, index, position);
        }

        public event Action<int, Vector2> FingerDown;

        public event Action<int, Vector2> FingerMove;

        public event Action<int, Vector2> FingerStationary;

        public event Action<int, Vector2> FingerUp;

        private static void Raise(Action<int, Vector2> handler, int index, Vector2 position)
        {
            if (handler != null)
            {
                handler(index, position);
            }
        }
    }
}
