// Stand-in for the game engine (Unity): the host loop (EngineLoop, stand-in only), Time, Input and KeyCode.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Stand-in only: what the engine's player loop did. The host calls <see cref="Frame"/> once per frame and
    /// feeds focus, pause, quit and input through the other members.
    /// </summary>
    public static partial class EngineLoop
    {
        static readonly List<MonoBehaviour> s_behaviours = new List<MonoBehaviour>();
        static readonly List<Coroutine> s_coroutines = new List<Coroutine>();
        static readonly List<(Object obj, float at)> s_destroyQueue = new List<(Object, float)>();
        static bool s_inFrame;

        /// <summary>True once <see cref="Quit"/> ran (Application.Quit calls it); the host should stop.</summary>
        public static bool QuitRequested { get; private set; }

        /// <summary>Runs one frame: time, input edges, Start, Update, Invoke timers, coroutines, LateUpdate, end-of-frame coroutines, pending Destroy.</summary>
        public static void Frame(float deltaTime)
        {
            if (s_inFrame) throw new InvalidOperationException("EngineLoop.Frame is not re-entrant");
            s_inFrame = true;
            try
            {
                Time.Advance(deltaTime);
                Input.BeginFrame();
                RunPosted();

                foreach (var b in s_behaviours.ToArray())
                {
                    if (b.m_started || !b.isActiveAndEnabled) continue;
                    b.m_started = true;
                    CallStart(b);
                }
                // No fixed-step phase runs in this loop, so FixedUpdate is never called, unlike
                // Unity, which calls it once per physics step.
                ForEachActive("Update");
                foreach (var b in s_behaviours.ToArray()) if (b.IsAlive) b.RunInvokes();
                RunCoroutines(endOfFrame: false);
                ForEachActive("LateUpdate");
                RunCoroutines(endOfFrame: true);
                FlushDestroyed(Time.time);
            }
            finally { s_inFrame = false; }
        }

        /// <summary>Runs frames of the given length until the total time has passed.</summary>
        public static void Frames(int count, float deltaTime = 1f / 30f)
        {
            for (int i = 0; i < count; i++) Frame(deltaTime);
        }

        /// <summary>OnApplicationFocus(hasFocus) on every active behaviour that defines it.</summary>
        public static void Focus(bool hasFocus) => Broadcast("OnApplicationFocus", hasFocus);
        /// <summary>OnApplicationPause(paused) on every active behaviour that defines it.</summary>
        public static void Pause(bool paused) => Broadcast("OnApplicationPause", paused);
        /// <summary>OnApplicationQuit on every behaviour, then PlayerPrefs are saved and <see cref="QuitRequested"/> is set.</summary>
        public static void Quit()
        {
            if (QuitRequested) return;
            QuitRequested = true;
            foreach (var b in s_behaviours.ToArray())
                if (b.IsAlive && b.gameObject != null && b.gameObject.activeInHierarchy) MessageMethods.CallIfDefined(b, "OnApplicationQuit");
            PlayerPrefs.Save();
        }

        /// <summary>For tests: destroys every object; clears time, input, coroutines, the quit flag, Platform and the billing switch.</summary>
        public static void Reset()
        {
            foreach (var go in GameObject.Roots.ToArray()) go.DestroyNow();
            GameObject.Roots.Clear();
            s_behaviours.Clear();
            s_coroutines.Clear();
            s_destroyQueue.Clear();
            lock (s_posted) s_posted.Clear();
            Resources.ClearCache();
            Time.ResetClock();
            Input.ResetState();
            QuitRequested = false;
            Application.s_platform = null;
            UnityEngine.Purchasing.StandInBilling.AllowPurchases = false;
            UnityEngine.Purchasing.StandInBilling.ReceiptPayload = null;
        }

        // ---- input feeding ----
        /// <summary>Key goes down: GetKeyDown is true during the next frame, GetKey until <see cref="ReleaseKey"/>.</summary>
        public static void PressKey(KeyCode key) => Input.Press(key);
        /// <summary>Key goes up: GetKeyUp is true during the next frame.</summary>
        public static void ReleaseKey(KeyCode key) => Input.Release(key);
        /// <summary>Press then release: GetKeyDown and GetKeyUp both true during the next frame.</summary>
        public static void TapKey(KeyCode key) { Input.Press(key); Input.Release(key); }
        /// <summary>Mouse button 0..2 down or up (edges seen during the next frame).</summary>
        public static void SetMouseButton(int button, bool down)
        {
            if (down) Input.Press(KeyCode.Mouse0 + button); else Input.Release(KeyCode.Mouse0 + button);
        }
        /// <summary>Pointer position in screen pixels.</summary>
        public static void SetMousePosition(Vector3 position) => Input.s_mousePosition = position;
        /// <summary>Value Input.GetAxis(name) returns until changed.</summary>
        public static void SetAxis(string axisName, float value) => Input.s_axes[axisName] = value;

        // ---- work handed to the next frame (engine callbacks that arrive later, e.g. the store's) ----
        static readonly Queue<Action> s_posted = new Queue<Action>();
        internal static void Post(Action a) { lock (s_posted) s_posted.Enqueue(a); }
        static void RunPosted()
        {
            Action[] work;
            lock (s_posted) { work = s_posted.ToArray(); s_posted.Clear(); }
            foreach (var a in work)
            {
                try { a(); } catch (Exception e) { Debug.LogException(e); }
            }
        }

        // ---- internals used by the object model ----
        internal static void Register(MonoBehaviour b) { if (!s_behaviours.Contains(b)) s_behaviours.Add(b); }
        internal static void Register(Behaviour b) { if (b is MonoBehaviour mb) Register(mb); }
        internal static void Unregister(MonoBehaviour b) => s_behaviours.Remove(b);

        internal static void ScheduleDestroy(Object obj, float at)
        {
            s_destroyQueue.Add((obj, at)); // carried out at the end of the (next) frame, as in the engine
        }

        static void FlushDestroyed(float now)
        {
            var due = s_destroyQueue.Where(d => d.at <= now).ToList();
            s_destroyQueue.RemoveAll(d => d.at <= now);
            foreach (var (obj, _) in due) if (!obj.m_destroyed) obj.DestroyNow();
        }

        static void CallStart(MonoBehaviour b)
        {
            foreach (var mi in MessageMethods.Find(b.GetType(), "Start"))
            {
                if (mi.GetParameters().Length != 0) continue;
                object r = MessageMethods.Invoke(b, mi, null);
                if (r is IEnumerator e && b.IsAlive) b.StartCoroutine(e);
                return;
            }
        }

        static void ForEachActive(string method)
        {
            foreach (var b in s_behaviours.ToArray())
                if (b.m_started && b.isActiveAndEnabled && MessageMethods.Has(b.GetType(), method))
                    MessageMethods.CallIfDefined(b, method);
        }

        static void Broadcast(string method, bool arg)
        {
            foreach (var b in s_behaviours.ToArray())
                if (b.isActiveAndEnabled) MessageMethods.CallIfDefined(b, method, arg);
        }

        // ---- coroutines ----
        enum WaitKind { None, NextFrame, Seconds, EndOfFrame, Routine }

        sealed class CoState
        {
            public WaitKind kind;
            public int readyFrame;
            public float until;
            public Coroutine routine;
        }
        static readonly System.Runtime.CompilerServices.ConditionalWeakTable<Coroutine, CoState> s_state = new System.Runtime.CompilerServices.ConditionalWeakTable<Coroutine, CoState>();

        internal static void StartCoroutine(Coroutine co)
        {
            if (co.m_owner.gameObject == null || !co.m_owner.gameObject.activeInHierarchy)
            {
                Debug.LogWarning("Coroutine couldn't be started because the game object '" + co.m_owner.name + "' is inactive!");
                co.m_done = true;
                return;
            }
            s_state.Add(co, new CoState());
            s_coroutines.Add(co);
            Step(co);
        }

        internal static void StopCoroutines(Func<Coroutine, bool> which)
        {
            foreach (var c in s_coroutines.Where(which).ToArray()) { c.m_stopped = true; c.m_done = true; s_coroutines.Remove(c); }
        }

        static void RunCoroutines(bool endOfFrame)
        {
            foreach (var co in s_coroutines.ToArray())
            {
                if (co.m_done || co.m_stopped) { s_coroutines.Remove(co); continue; }
                if (!co.m_owner.IsAlive) { co.m_done = true; s_coroutines.Remove(co); continue; }
                var st = s_state.GetValue(co, _ => new CoState());
                bool ready;
                switch (st.kind)
                {
                    case WaitKind.EndOfFrame: ready = endOfFrame; break;
                    case WaitKind.NextFrame: ready = !endOfFrame && Time.frameCount >= st.readyFrame; break;
                    case WaitKind.Seconds: ready = !endOfFrame && Time.time >= st.until; break;
                    case WaitKind.Routine: ready = !endOfFrame && (st.routine == null || st.routine.m_done); break;
                    default: ready = !endOfFrame; break;
                }
                if (ready) Step(co);
            }
        }

        /// <summary>Advances a coroutine until it yields something to wait for, or ends.</summary>
        static void Step(Coroutine co)
        {
            var st = s_state.GetValue(co, _ => new CoState());
            while (true)
            {
                if (co.m_stopped || !co.m_owner.IsAlive) { Finish(co); return; }
                IEnumerator top = co.m_stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); Finish(co); return; }
                if (co.m_stopped) { Finish(co); return; }
                if (!more)
                {
                    co.m_stack.Pop();
                    if (co.m_stack.Count == 0) { Finish(co); return; }
                    continue;
                }
                object y = top.Current;
                switch (y)
                {
                    case null:
                    // Yielding WaitForFixedUpdate resumes at the next frame's coroutine pass, just
                    // like yield null, because there is no physics step here; in Unity it resumes
                    // after the next fixed update.
                    case WaitForFixedUpdate _:
                        st.kind = WaitKind.NextFrame; st.readyFrame = Time.frameCount + 1; return;
                    case WaitForSeconds w:
                        st.kind = WaitKind.Seconds; st.until = Time.time + w.m_seconds; return;
                    case WaitForEndOfFrame _:
                        st.kind = WaitKind.EndOfFrame; return;
                    case Coroutine other:
                        if (other.m_done) continue;
                        st.kind = WaitKind.Routine; st.routine = other; return;
                    case IEnumerator nested:
                        co.m_stack.Push(nested); continue;
                    default:
                        st.kind = WaitKind.NextFrame; st.readyFrame = Time.frameCount + 1; return;
                }
            }
        }

        static void Finish(Coroutine co) { co.m_done = true; s_coroutines.Remove(co); }
    }

    public static partial class Time
    {
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float unscaledTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float smoothDeltaTime { get; private set; }
        /// <summary>
        /// This advances by the frame length given to Frame rather than reading the wall clock as
        /// Unity does, so time spent between frames is not counted.
        /// </summary>
        public static float realtimeSinceStartup { get; private set; }
        public static int frameCount { get; private set; }
        public static float timeScale { get; set; } = 1f;

        internal static void Advance(float dt)
        {
            if (dt < 0f) dt = 0f;
            frameCount++;
            unscaledDeltaTime = dt;
            unscaledTime += dt;
            realtimeSinceStartup += dt;
            deltaTime = dt * timeScale;
            time += deltaTime;
            smoothDeltaTime = frameCount == 1 ? deltaTime : smoothDeltaTime * 0.8f + deltaTime * 0.2f;
        }
        internal static void ResetClock()
        {
            time = deltaTime = unscaledTime = unscaledDeltaTime = smoothDeltaTime = realtimeSinceStartup = 0f;
            frameCount = 0; timeScale = 1f;
        }
    }

    public static partial class Input
    {
        static readonly HashSet<KeyCode> s_held = new HashSet<KeyCode>();
        static HashSet<KeyCode> s_pendingDown = new HashSet<KeyCode>(), s_pendingUp = new HashSet<KeyCode>();
        static HashSet<KeyCode> s_down = new HashSet<KeyCode>(), s_up = new HashSet<KeyCode>();
        internal static Vector3 s_mousePosition;
        internal static readonly Dictionary<string, float> s_axes = new Dictionary<string, float>();

        internal static void Press(KeyCode k) { s_held.Add(k); s_pendingDown.Add(k); }
        internal static void Release(KeyCode k) { s_held.Remove(k); s_pendingUp.Add(k); }
        internal static void BeginFrame()
        {
            s_down = s_pendingDown; s_up = s_pendingUp;
            s_pendingDown = new HashSet<KeyCode>(); s_pendingUp = new HashSet<KeyCode>();
        }
        internal static void ResetState()
        {
            s_held.Clear(); s_pendingDown.Clear(); s_pendingUp.Clear(); s_down.Clear(); s_up.Clear();
            s_axes.Clear(); s_mousePosition = Vector3.zero;
        }

        public static bool GetKey(KeyCode key) => s_held.Contains(key) || s_down.Contains(key);
        public static bool GetKeyDown(KeyCode key) => s_down.Contains(key);
        public static bool GetKeyUp(KeyCode key) => s_up.Contains(key);
        public static bool anyKey => s_held.Count > 0 || s_down.Count > 0;
        public static bool anyKeyDown => s_down.Count > 0;

        /// <summary>
        /// An axis that was never set gives 0 here, and a set value comes back unchanged. In Unity,
        /// a name missing from the input settings throws, and keyboard axes are smoothed toward
        /// their target.
        /// </summary>
        public static float GetAxis(string axisName) => s_axes.TryGetValue(axisName, out var v) ? v : 0f;

        public static bool GetMouseButton(int button) => GetKey(KeyCode.Mouse0 + button);
        public static bool GetMouseButtonDown(int button) => GetKeyDown(KeyCode.Mouse0 + button);
        public static bool GetMouseButtonUp(int button) => GetKeyUp(KeyCode.Mouse0 + button);
        public static Vector3 mousePosition => s_mousePosition;
        /// <summary>
        /// This is always 0 here, as if there were no touch screen; Unity gives the number of
        /// current touches.
        /// </summary>
        public static int touchCount => 0;
    }

    /// <summary>Keys the client and its UI kit name (values are the stand-in's own).</summary>
    public enum KeyCode
    {
        None = 0,
        Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32, Delete = 127,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        KeypadEnter = 271,
        UpArrow = 273, DownArrow, RightArrow, LeftArrow, Insert, Home, End, PageUp, PageDown, F1, F2,
        RightShift = 303, LeftShift, RightControl, LeftControl, RightAlt, LeftAlt,
        Mouse0 = 323, Mouse1, Mouse2, Mouse3, Mouse4, Mouse5, Mouse6,
        JoystickButton0 = 330,
    }
}
