// Stand-in for the tweening library DOTween (DG.Tweening): the DOTween entry point, the tween settings (SetEase, SetDelay, SetTarget, OnComplete) and the Transform DO… shortcuts the client calls.
using System;
using UnityEngine;

namespace DG.Tweening
{
    /// <summary>Makes generic tweens and kills tweens by target.</summary>
    public static class DOTween
    {
        /// <summary>Tweens a float reached through <paramref name="getter"/> / <paramref name="setter"/>.</summary>
        public static Tweener To(Func<float> getter, Action<float> setter, float endValue, float duration)
            => new ValueTweener<float>(getter, setter, endValue, duration, Mathf.LerpUnclamped);

        /// <summary>Tweens a colour reached through <paramref name="getter"/> / <paramref name="setter"/>.</summary>
        public static Tweener To(Func<Color> getter, Action<Color> setter, Color endValue, float duration)
            => new ValueTweener<Color>(getter, setter, endValue, duration, Color.LerpUnclamped);

        /// <summary>Kills, without completing, every live tween whose target is <paramref name="target"/>; returns how many.</summary>
        public static int Kill(object target) => TweenRunner.KillByTarget(target);
    }

    /// <summary>Settings chained on a tween; each returns the tween it was called on.</summary>
    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T tween, Ease ease) where T : Tween { tween.ease = ease; return tween; }

        /// <summary>Seconds to wait before the tween starts moving (and takes its start value).</summary>
        public static T SetDelay<T>(this T tween, float delay) where T : Tween { tween.delay = delay; return tween; }

        /// <summary>The object <see cref="DOTween.Kill"/> finds this tween by.</summary>
        public static T SetTarget<T>(this T tween, object target) where T : Tween { tween.target = target; return tween; }

        /// <summary>Called once when the tween reaches its end (not when it is killed without completing).</summary>
        public static T OnComplete<T>(this T tween, TweenCallback action) where T : Tween { tween.onComplete = action; return tween; }
    }

    /// <summary>Transform tweens. Their target is the transform, until SetTarget changes it.</summary>
    public static class ShortcutExtensions
    {
        /// <summary>Moves localPosition.y to <paramref name="endValue"/>; x and z are left as they are.</summary>
        public static Tweener DOLocalMoveY(this Transform transform, float endValue, float duration)
            => new ValueTweener<float>(() => transform.localPosition.y,
                    y => { var p = transform.localPosition; p.y = y; transform.localPosition = p; },
                    endValue, duration, Mathf.LerpUnclamped)
                .SetTarget(transform);

        /// <summary>Scales localScale to <paramref name="endValue"/>.</summary>
        public static Tweener DOScale(this Transform transform, Vector3 endValue, float duration)
            => new ValueTweener<Vector3>(() => transform.localScale, s => transform.localScale = s,
                    endValue, duration, Vector3.LerpUnclamped)
                .SetTarget(transform);

        /// <summary>Turns the world rotation to <paramref name="endValue"/> along the shortest arc.</summary>
        public static Tweener DORotateQuaternion(this Transform transform, Quaternion endValue, float duration)
            => new ValueTweener<Quaternion>(() => transform.rotation, r => transform.rotation = r,
                    endValue, duration, Quaternion.SlerpUnclamped)
                .SetTarget(transform);
    }
}
