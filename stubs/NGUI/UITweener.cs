// Stand-in for the UI kit (NGUI): UITweener, the base of the tweens that animate a value over host frames.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// An enabled tween advances on every host frame (EngineLoop.Frame → Update) from its start value (factor 0) to its
/// end value (factor 1) over <see cref="duration"/> seconds, after <see cref="delay"/>, shaped by
/// <see cref="method"/>. Once: at the end it disables itself and runs <see cref="onFinished"/> (with
/// <see cref="current"/> set); Loop starts over; PingPong turns around. Playing in reverse runs from 1 to 0.
/// </summary>
public abstract class UITweener : MonoBehaviour
{
    public enum Method { Linear, EaseIn, EaseOut, EaseInOut, BounceIn, BounceOut }
    public enum Style { Once, Loop, PingPong }

    /// <summary>The tween whose onFinished list is running.</summary>
    public static UITweener current;

    public Method method = Method.Linear;
    public Style style = Style.Once;
    /// <summary>Use real time, not scaled game time.</summary>
    public bool ignoreTimeScale = true;
    public float delay;
    public float duration = 1f;
    public List<EventDelegate> onFinished = new List<EventDelegate>();

    bool mStarted;
    float mStartTime;
    float mDuration;
    float mAmountPerDelta = 1000f;
    float mFactor;

    /// <summary>Change in factor per second: 1 / duration, negative while playing in reverse.</summary>
    float amountPerDelta
    {
        get
        {
            if (duration <= 0f)
            {
                mDuration = duration;
                mAmountPerDelta = mAmountPerDelta < 0f ? -1000f : 1000f;
            }
            else if (mDuration != duration)
            {
                mDuration = duration;
                mAmountPerDelta = Mathf.Abs(1f / duration) * Mathf.Sign(mAmountPerDelta);
            }
            return mAmountPerDelta;
        }
    }

    /// <summary>Where the tween is, 0 (start) .. 1 (end).</summary>
    public float tweenFactor
    {
        get => mFactor;
        set => mFactor = Mathf.Clamp01(value);
    }

    /// <summary>The frame's step.</summary>
    protected virtual void Update()
    {
        float now = ignoreTimeScale ? Time.unscaledTime : Time.time;
        float delta = ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
        if (!mStarted)
        {
            mStarted = true;
            mStartTime = now + delay;
            delta = 0f;
        }
        if (now < mStartTime) return;
        // Only the part of this frame after the start counts.
        delta = Mathf.Min(delta, now - mStartTime);

        mFactor += amountPerDelta * delta;

        if (style == Style.Loop)
        {
            if (mFactor > 1f) mFactor -= Mathf.Floor(mFactor);
            else if (mFactor < 0f) mFactor -= Mathf.Floor(mFactor);
        }
        else if (style == Style.PingPong)
        {
            if (mFactor > 1f) { mFactor = 1f - (mFactor - Mathf.Floor(mFactor)); mAmountPerDelta = -mAmountPerDelta; }
            else if (mFactor < 0f) { mFactor = -mFactor; mFactor -= Mathf.Floor(mFactor); mAmountPerDelta = -mAmountPerDelta; }
        }

        float step = amountPerDelta;
        bool finished = style == Style.Once && (duration <= 0f || (mFactor >= 1f && step > 0f) || (mFactor <= 0f && step < 0f));
        if (finished)
        {
            mFactor = Mathf.Clamp01(mFactor);
            Sample(mFactor, true);
            enabled = false;
            Finish();
        }
        else Sample(mFactor, false);
    }

    void Finish()
    {
        UITweener previous = current;
        current = this;
        try { EventDelegate.Execute(onFinished); }
        finally { current = previous; }
    }

    /// <summary>Applies the value at the given factor (0..1), shaped by the method.</summary>
    protected void Sample(float factor, bool isFinished)
    {
        float val = Mathf.Clamp01(factor);
        switch (method)
        {
            case Method.EaseIn:
                val = 1f - Mathf.Sin(0.5f * Mathf.PI * (1f - val));
                break;
            case Method.EaseOut:
                val = Mathf.Sin(0.5f * Mathf.PI * val);
                break;
            case Method.EaseInOut:
                val = val - Mathf.Sin(2f * Mathf.PI * val) / (2f * Mathf.PI);
                break;
            case Method.BounceIn: val = 1f - BounceOut(1f - val); break;
            case Method.BounceOut: val = BounceOut(val); break;
        }
        OnUpdate(val, isFinished);
    }

    /// <summary>A ball dropped on the floor: reaches 1 three times, bouncing lower each time.</summary>
    static float BounceOut(float t)
    {
        const float k = 7.5625f;
        if (t < 1f / 2.75f) return k * t * t;
        if (t < 2f / 2.75f) { t -= 1.5f / 2.75f; return k * t * t + 0.75f; }
        if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return k * t * t + 0.9375f; }
        t -= 2.625f / 2.75f;
        return k * t * t + 0.984375f;
    }

    /// <summary>Sets the animated property for the shaped factor.</summary>
    protected abstract void OnUpdate(float factor, bool isFinished);

    // ---- playing ----

    /// <summary>Plays towards the end (true) or the start (false) from where the tween is.</summary>
    public void Play(bool forward)
    {
        mAmountPerDelta = Mathf.Abs(amountPerDelta);
        if (!forward) mAmountPerDelta = -mAmountPerDelta;
        if (!enabled)
        {
            enabled = true;
            mStarted = false;
        }
        Sample(mFactor, false);
    }
    public void PlayForward() => Play(true);
    public void PlayReverse() => Play(false);

    /// <summary>Back to the start of the current direction (factor 0, or 1 when playing in reverse), delay included.</summary>
    public void ResetToBeginning()
    {
        mStarted = false;
        mFactor = amountPerDelta < 0f ? 1f : 0f;
        Sample(mFactor, false);
    }

    public void SetOnFinished(EventDelegate.Callback del) => EventDelegate.Set(onFinished, del);
    public void SetOnFinished(EventDelegate del) => EventDelegate.Set(onFinished, del);
    public void AddOnFinished(EventDelegate.Callback del) => EventDelegate.Add(onFinished, del);
    public void AddOnFinished(EventDelegate del) => EventDelegate.Add(onFinished, del);

    /// <summary>The object's tween of type T (added when missing), set to play once from the start over the duration.</summary>
    public static T Begin<T>(GameObject go, float duration) where T : UITweener
    {
        T comp = go.GetComponent<T>();
        if (comp == null) comp = go.AddComponent<T>();
        comp.mStarted = false;
        comp.duration = duration;
        comp.mFactor = 0f;
        comp.mAmountPerDelta = Mathf.Abs(comp.amountPerDelta);
        comp.style = Style.Once;
        comp.enabled = true;
        return comp;
    }
}
