// Stand-in support, no SDK of its own: the hidden per-frame runner through which the SDK stand-ins here (tweens, ads callbacks, web view, finger gestures) follow the host's EngineLoop frames.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Sdks
{
    /// <summary>
    /// Runs registered per-frame work and queued one-shot calls from the Update of a hidden
    /// MonoBehaviour, so everything here advances only when the host runs <c>EngineLoop.Frame</c>.
    /// The hidden object is made again when it is gone (e.g. after <c>EngineLoop.Reset</c>).
    /// </summary>
    public static class SdkFrames
    {
        /// <summary>Name of the hidden root object the runner sits on.</summary>
        public const string RunnerObjectName = "[Sdks]";

        static readonly List<Action> s_perFrame = new List<Action>();
        static List<Action> s_queued = new List<Action>();
        static SdkFrameRunner s_runner;

        /// <summary>Calls <paramref name="tick"/> once in every later frame (once per action, however often it is added).</summary>
        public static void EveryFrame(Action tick)
        {
            if (tick == null) return;
            if (!s_perFrame.Contains(tick)) s_perFrame.Add(tick);
            EnsureRunner();
        }

        /// <summary>Calls <paramref name="call"/> once, in the next frame's Update.</summary>
        public static void NextFrame(Action call)
        {
            if (call == null) return;
            s_queued.Add(call);
            EnsureRunner();
        }

        static void EnsureRunner()
        {
            if (s_runner != null) return;
            var go = new GameObject(RunnerObjectName);
            go.hideFlags = HideFlags.HideAndDontSave;
            UnityEngine.Object.DontDestroyOnLoad(go);
            s_runner = go.AddComponent<SdkFrameRunner>();
        }

        internal static void Tick()
        {
            var calls = s_queued;
            s_queued = new List<Action>();
            foreach (var call in calls) Run(call);
            foreach (var tick in s_perFrame.ToArray()) Run(tick);
        }

        static void Run(Action a)
        {
            try { a(); }
            catch (Exception e) { Debug.LogException(e); }
        }
    }

    /// <summary>The hidden behaviour whose Update drives <see cref="SdkFrames"/>.</summary>
    internal sealed class SdkFrameRunner : MonoBehaviour
    {
        void Update() => SdkFrames.Tick();
    }
}
