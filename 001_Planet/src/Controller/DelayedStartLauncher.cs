/*
 * Schedules actions to run through the thread controller, either after a delay or at once,
 * optionally repeating. Each delayed action gets a System.Timers.Timer kept in a locked list until
 * it fires once or StopAll clears it.
 */
using Planet.Enums.Thread;
using System;
using System.Collections.Generic;
using System.Timers;

namespace Planet.Controller
{
    public class DelayedStartLauncher : IDelayedStartLauncher
    {
        private readonly IThreadController _threadController;
        private readonly List<Timer> _timers = new List<Timer>();

        public DelayedStartLauncher(IThreadController threadController)
        {
            _threadController = threadController;
        }
        
        /// <summary>
        /// Perform the specified action.
        /// </summary>
        /// <param name="action">Action.</param>
        /// <param name="milliseconds">Milliseconds.</param>
        /// <param name="inMainThread">Real time operations are executed in the main thread</param>
        /// <param name="repeat">If set to <c>true</c> repeat.</param>
        public void PerformAction(Action action, long milliseconds = 0, bool inMainThread = true, bool repeat = false)
        {
            // A zero or negative delay skips the timer and queues the action at
            // Priority.MainThread without consulting inMainThread.
            if (milliseconds > 0)
            {
                var timer = new Timer(milliseconds) { AutoReset = repeat };
                timer.Elapsed += (sender, args) =>
                {
                    // Elapsed runs on a thread-pool thread, hence the lock. One-shot timers drop
                    // themselves from the list; repeating ones stay until StopAll.
                    if (!timer.AutoReset)
                    {
                        lock (_timers)
                            _timers.Remove(timer);
                    }

                    if (inMainThread)
                        _threadController.AddTaskToMainThread(action);
                    else
                        _threadController.AddTask(action, Priority.Normal);
                };
                timer.Start();

                lock (_timers)
                    _timers.Add(timer);
            }
            else
                _threadController.AddTask(action, Priority.MainThread);
        }

        /// <summary>
        /// Stops and forgets every tracked timer; actions already queued on the thread controller
        /// are not withdrawn.
        /// </summary>
        public void StopAll()
        {
            lock (_timers)
            {
                for (var i = 0; i < _timers.Count; i++)
                {
                    _timers[i].Stop();
                }

                _timers.Clear();
            }
        }
    }
}
