// Stand-in for the tweening library DOTween (DG.Tweening): Tween, Tweener, Ease, TweenCallback and the per-frame run of tweens.
using System;
using System.Collections.Generic;
using Sdks;
using UnityEngine;

namespace DG.Tweening
{
    /// <summary>Called when a tween reaches its end.</summary>
    public delegate void TweenCallback();

    /// <summary>How a tween's progress maps to its value. A tween without SetEase uses OutQuad.</summary>
    public enum Ease
    {
        Linear,
        InSine,
        OutQuad,
    }

    /// <summary>
    /// A running change of one value over host frames. It waits for its delay, takes its start
    /// value when it starts moving, reaches its end value after its duration of
    /// <see cref="Time.deltaTime"/>, then calls its OnComplete callback and is done. A tween whose
    /// target is a destroyed engine object, or whose setter throws, is killed.
    /// </summary>
    public abstract class Tween
    {
        internal object target;
        internal float delay;
        internal float duration;
        internal Ease ease = Ease.OutQuad;
        internal TweenCallback onComplete;

        float _elapsed;
        bool _started;
        bool _done;
        readonly int _createdInFrame;

        internal Tween(float duration)
        {
            this.duration = duration;
            _createdInFrame = Time.frameCount;
            TweenRunner.Add(this);
        }

        /// <summary>True from creation (its delay included) until it completes or is killed.</summary>
        public bool IsPlaying() => !_done;

        /// <summary>Stops the tween where it is; with <paramref name="complete"/> it first jumps to its end and calls OnComplete.</summary>
        public void Kill(bool complete = false)
        {
            if (_done) return;
            if (complete)
            {
                if (!_started) { _started = true; Begin(); }
                Finish();
                return;
            }
            _done = true;
        }

        /// <summary>Takes the start value from the tweened property.</summary>
        internal abstract void Begin();
        /// <summary>Writes the value for eased progress <paramref name="p"/> (0 start, 1 end).</summary>
        internal abstract void Apply(float p);

        /// <summary>One host frame: false once the tween is done and can be dropped.</summary>
        internal bool Step()
        {
            if (_done) return false;
            if (Time.frameCount == _createdInFrame) return true;
            if (target is UnityEngine.Object o && o == null) { _done = true; return false; }
            try
            {
                _elapsed += Time.deltaTime;
                if (_elapsed < delay) return true;
                if (!_started) { _started = true; Begin(); }
                float t = duration <= 0f ? 1f : Mathf.Clamp01((_elapsed - delay) / duration);
                if (t < 1f) { Apply(Eased(t)); return true; }
                Finish();
            }
            catch (Exception e)
            {
                Debug.LogWarning("Tween killed: " + e.Message);
                _done = true;
            }
            return false;
        }

        void Finish()
        {
            Apply(1f);
            _done = true;
            onComplete?.Invoke();
        }

        float Eased(float t)
        {
            switch (ease)
            {
                case Ease.Linear: return t;
                case Ease.InSine: return 1f - (float)Math.Cos(t * Math.PI / 2);
                default: return 1f - (1f - t) * (1f - t);
            }
        }

        internal bool HasTarget(object o) => !_done && target != null && ReferenceEquals(target, o);
    }

    /// <summary>A tween that moves one value from where it starts to an end value.</summary>
    public abstract class Tweener : Tween
    {
        internal Tweener(float duration) : base(duration) { }
    }

    /// <summary>A tweener over a getter/setter pair, with the value type's interpolation.</summary>
    internal sealed class ValueTweener<T> : Tweener
    {
        readonly Func<T> _getter;
        readonly Action<T> _setter;
        readonly Func<T, T, float, T> _lerp;
        readonly T _end;
        T _start;

        internal ValueTweener(Func<T> getter, Action<T> setter, T endValue, float duration, Func<T, T, float, T> lerp)
            : base(duration)
        {
            _getter = getter;
            _setter = setter;
            _end = endValue;
            _lerp = lerp;
        }

        internal override void Begin() => _start = _getter();
        internal override void Apply(float p) => _setter(p >= 1f ? _end : _lerp(_start, _end, p));
    }

    /// <summary>The live tweens, stepped once per host frame through the hidden SDK runner.</summary>
    internal static class TweenRunner
    {
        static readonly List<Tween> s_tweens = new List<Tween>();
        static readonly Action s_tick = Tick;

        internal static void Add(Tween tween)
        {
            s_tweens.Add(tween);
            SdkFrames.EveryFrame(s_tick);
        }

        internal static int KillByTarget(object target)
        {
            int n = 0;
            foreach (var t in s_tweens.ToArray())
                if (t.HasTarget(target)) { t.Kill(); n++; }
            s_tweens.RemoveAll(t => !t.IsPlaying());
            return n;
        }

        static void Tick()
        {
            foreach (var t in s_tweens.ToArray())
                if (!t.Step()) s_tweens.Remove(t);
        }
    }
}
