using System;
using UnityEngine;

namespace Planet.View.CrashWatcher
{
    /// <summary>
    /// Receiver on the CrashWatcher prefab for the platform's messages: a low memory warning, and
    /// the native crash reporter telling that the last run crashed. Each arrives as a message sent
    /// to this object.
    /// </summary>
    public class CrashWatcher : MonoBehaviour
    {
        public event Action CrachedLastTime;

        public event Action MemoryWarning;

        public void OnCrashedLastTime(string message)
        {
            var handler = CrachedLastTime;
            if (handler != null) handler();
        }

        public void OnMemoryWarning(string message)
        {
            var handler = MemoryWarning;
            if (handler != null) handler();
        }
    }
}
