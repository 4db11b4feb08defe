/*
 * Declares running an action after a delay in milliseconds, on the main thread by default,
 * optionally repeating, and stopping everything.
 */
using System;
using ThreadPriority = System.Threading.ThreadPriority;

namespace Planet.Controller
{
    public interface IDelayedStartLauncher
    {
        void PerformAction(System.Action action, long milliseconds = 0, bool inMainThread = true, bool repeat = false);
        void StopAll();
    }
}
