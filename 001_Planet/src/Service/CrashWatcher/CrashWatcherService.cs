/*
 * Detects whether the previous run ended without a normal quit, and reacts by lowering the saved
 * chunklet look radius, flagging the crash and logging an analytics event. It relies on a
 * persisted ApplicationIsStarted option: the constructor checks it and then sets it to true, quit
 * sets it to false, and focus changes set it to the focus state, with each change saved at once. A
 * value still true at the next start is read as a crash. Memory warnings from the view are
 * reported once and followed by a garbage collection and an unload of unused assets.
 */
using System;
using System.Collections.Generic;
using Planet.Service.Options;
using Planet.Tools;
using Planet.View.CrashWatcher;
using Uniject;
using Uniject.Impl;
using UnityEngine;
using UnityEngine.Profiling;

namespace Planet.Service.CrashWatcher
{
    /// <summary>
    /// Crash watcher service.
    /// </summary>
    public class CrashWatcherService : TestableComponent, ICrashWatcherService
    {
        #region Private and protected fields

        /// <summary>
        /// The _crash watcher.
        /// </summary>
        [Specify("")] private readonly View.CrashWatcher.CrashWatcher _crashWatcher;

        /// <summary>
        /// Options service.
        /// </summary>
        private readonly IOptionsService _optionsService;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="Planet.Service.CrashWatcher.CrashWatcherService"/> class.
        /// </summary>
        /// <param name="obj">Object.</param>
        /// <param name="optionsService">Options service.</param>
        /// <param name="eventService">Event service.</param>
        public CrashWatcherService(
            [Resource("Prefabs/CrashWatcher")] TestableGameObject obj, IOptionsService optionsService, IUnityEventService eventService)
            : base(obj)
        {
            // The view's CrachedLastTime event runs the same crash handler as a stale start flag
            // does, so either path lowers the radius and logs the event.
            _crashWatcher.MemoryWarning += OnMemoryWarning;
            _crashWatcher.CrachedLastTime += ApplicationCrashedLastTime;

            _optionsService = optionsService;

            // Both flags are reset before ApplicationStarted, which may set both to true when the
            // stored start flag is still set.
            DontShowRateUs = false;
            CrashedLastTime = false;

            eventService.ApplicationQuit += EventServiceOnApplicationQuit;
            eventService.ApplicationFocus += EventServiceOnApplicationFocus;

            // Must run after the options service is stored, because it reads and writes the start
            // flag through that service.
            ApplicationStarted();
        }
        #endregion

        #region ICrashWatcherService implementation

        /// <summary>
        /// Gets a value indicating whether this instance crashed last time.
        /// </summary>
        public bool CrashedLastTime { get; private set; }

        /// <summary>
        /// Gets a value indicating whether this <see cref="Planet.Service.CrashWatcher.CrashWatcherService"/> show rate us dialog.
        /// </summary>
        public bool DontShowRateUs { get; private set; }

        /// <summary>
        /// Gets the final look radius.
        /// </summary>
        public int FinalLookRadius { get; private set; }

        /// <summary>
        /// Gets the start look radius.
        /// </summary>
        public int StartLookRadius { get; private set; }

        #endregion

        #region ICrashWatcherService methods

        /// <summary>
        /// Resets the crash flag.
        /// </summary>
        public void ResetCrashFlag()
        {
            // Clears only the in-memory flag; the stored options and any radius already lowered
            // stay as they are.
            CrashedLastTime = false;
        }
            
        /// <summary>
        /// Registers the application first start.
        /// </summary>
        private void ApplicationStarted()
        {
            SLogger.Log(SLogger.LogComponents.IO, "ApplicationStarted");
            SLogger.Log(SLogger.LogComponents.Errors, "Crash Watcher Service - ApplicationStarted 1! " + _optionsService.Options.ApplicationIsStarted);
            // True here means the last run neither quit nor lost focus after it started, which is
            // treated as a crash.
            if (_optionsService.Options.ApplicationIsStarted)
            {
                ApplicationCrashedLastTime();
            }

            // Saved at once, so a crash during this run leaves the flag set for the next start.
            _optionsService.SetApplicationIsStarted(true);
            _optionsService.Save();
            SLogger.Log(SLogger.LogComponents.Errors, "Crash Watcher Service - ApplicationStarted 2! " + _optionsService.Options.ApplicationIsStarted);
        }

        /// <summary>
        /// Decrements the chunklet look radius.
        /// </summary>
        private void DecrementChunkletLookRadius()
        {
            // The radius never drops below 2 through this path: a saved 5 becomes 4 and is saved,
            // while 2 stays 2 and nothing is saved.
            if(_optionsService.Options.ChunkletLookRadius > 2)
            {
                SLogger.Log(SLogger.LogComponents.Errors, "Crash Watcher Service - DecrementChunkletLookRadius! " + _optionsService.Options.ApplicationIsStarted);
                _optionsService.SetChunkletLookRadius(_optionsService.Options.ChunkletLookRadius - 1);
                _optionsService.Save();
            }
        }

        /// <summary>
        /// Handles Application Crashed Last Time
        /// </summary>
        private void ApplicationCrashedLastTime()
        {
            SLogger.LogError(SLogger.LogComponents.Errors, "Crash Watcher Service - ApplicationCrashedLastTime! ");
            CrashedLastTime = true;

            DontShowRateUs = true;
            // Start keeps the radius from before the decrement and Final the one after it, so a
            // saved 5 gives 5 and 4, and a saved 2 gives 2 and 2.
            int savedRadius = _optionsService.Options.ChunkletLookRadius;
            FinalLookRadius = savedRadius;
            StartLookRadius = savedRadius;
            DecrementChunkletLookRadius();
            FinalLookRadius = _optionsService.Options.ChunkletLookRadius;

            string eventName = "ApplicationCrashedLastTime";

            Dictionary<string, string> eventParams = new Dictionary<string, string>();
            eventParams.Add("DeviceModel", SystemInfo.deviceModel);
            eventParams.Add("OSversion", SystemInfo.operatingSystem);
            eventParams.Add("SystemMemory", SystemInfo.systemMemorySize.ToString());

            AnalyticsWrapper.LogEventWithParameters(eventName, eventParams);
        }

        /// <summary>
        /// Handles Event Service On Application Quit
        /// </summary>
        private void EventServiceOnApplicationQuit()
        {
            SLogger.Log(SLogger.LogComponents.IO, "OnApplicationQuit");
            SLogger.Log(SLogger.LogComponents.Errors, "Crash Watcher Service - ApplicationEnterBackground 1! " + _optionsService.Options.ApplicationIsStarted);
            _optionsService.SetApplicationIsStarted(false);
            _optionsService.Save();
            SLogger.Log(SLogger.LogComponents.Errors, "Crash Watcher Service - ApplicationEnterBackground 2! " + _optionsService.Options.ApplicationIsStarted);
        }

        /// <summary>
        /// Handles On Memory Warning
        /// </summary>
        private void OnMemoryWarning()
        {
            // Unsubscribing first makes the report and the cleanup run at most once for this
            // service.
            _crashWatcher.MemoryWarning -= OnMemoryWarning;

            string eventName = "MemoryWarning";

            Dictionary<string, string> eventParams = new Dictionary<string, string>();
            eventParams.Add("DeviceModel", SystemInfo.deviceModel);
            eventParams.Add("OSversion", SystemInfo.operatingSystem);
            eventParams.Add("UnusedMemory", Profiler.GetTotalUnusedReservedMemory().ToString());
            eventParams.Add("AllocatedMemory", Profiler.GetTotalAllocatedMemory().ToString());
            eventParams.Add("ReservedMemory", Profiler.GetTotalReservedMemory().ToString());
            eventParams.Add("SystemMemory", SystemInfo.systemMemorySize.ToString());

            AnalyticsWrapper.LogEventWithParameters(eventName, eventParams);

            // Collects managed memory and then unloads assets that are no longer referenced, to
            // ease the pressure that raised the warning.
            GC.Collect();
            Resources.UnloadUnusedAssets();
        }

        /// <summary>
        /// Handles Event Service On Application Focus
        /// </summary>
        /// <param name="focusStatus"></param>
        public void EventServiceOnApplicationFocus(bool focusStatus)
        {
            SLogger.Log(SLogger.LogComponents.IO, "OnApplicationFocus: " + focusStatus.ToString());
            // Losing focus clears the flag and regaining it sets the flag again, so a run ended
            // while in the background is not counted as a crash at the next start.
            _optionsService.SetApplicationIsStarted(focusStatus);
            _optionsService.Save();
        }        
        #endregion
    }
}
