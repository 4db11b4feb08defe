// Stand-in for the injection library (Uniject): IUnityEventService, the engine's per-frame and application events as C# events.
using System;
using UnityEngine;

namespace Uniject.Impl
{
    public interface IUnityEventService
    {
        event Action Update;
        event Action LateUpdate;
        event Action<bool> ApplicationFocus;
        event Action<bool> ApplicationPause;
        event Action ApplicationQuit;
    }

    /// <summary>Raises the events from a behaviour on its own scene object ("UnityEvents"), so the host loop's frames, focus, pause and quit reach them.</summary>
    public class UnityEventSource : IUnityEventService
    {
        public UnityEventSource()
        {
            var go = new GameObject("UnityEvents");
            UnityEngine.Object.DontDestroyOnLoad(go);
            go.AddComponent<UnityEventRelay>().Service = this;
        }

        public event Action Update;
        public event Action LateUpdate;
        public event Action<bool> ApplicationFocus;
        public event Action<bool> ApplicationPause;
        public event Action ApplicationQuit;

        internal void RaiseUpdate() => Update?.Invoke();
        internal void RaiseLateUpdate() => LateUpdate?.Invoke();
        internal void RaiseFocus(bool focus) => ApplicationFocus?.Invoke(focus);
        internal void RaisePause(bool paused) => ApplicationPause?.Invoke(paused);
        internal void RaiseQuit() => ApplicationQuit?.Invoke();
    }

    /// <summary>The engine behaviour behind UnityEventSource.</summary>
    public sealed class UnityEventRelay : MonoBehaviour
    {
        internal UnityEventSource Service;

        void Update() => Service?.RaiseUpdate();
        void LateUpdate() => Service?.RaiseLateUpdate();
        void OnApplicationFocus(bool focus) => Service?.RaiseFocus(focus);
        void OnApplicationPause(bool paused) => Service?.RaisePause(paused);
        void OnApplicationQuit() => Service?.RaiseQuit();
    }
}
