// Stand-in for the touch-input asset FingerGestures: per-finger down / move / stationary / up events, taken from the host's pointer input.
using System;
using Sdks;
using UnityEngine;

/// <summary>
/// Raises finger events from the input the host feeds the engine stand-in, checked once per host
/// frame while anything listens. The engine stand-in has no touches, so there is one finger,
/// index 0: the mouse's left button at <see cref="Input.mousePosition"/> (screen pixels). A press
/// raises FingerDown; while held, each frame raises FingerMove if the pointer moved since the last
/// frame, else FingerStationary; the release raises FingerUp. With no input nothing fires.
/// </summary>
public static class FingerGestures
{
    /// <summary>Index and screen position of a finger.</summary>
    public delegate void FingerEventHandler(int fingerIndex, Vector2 fingerPos);

    static FingerEventHandler s_down, s_up, s_move, s_stationary;
    static readonly Action s_tick = Tick;
    static bool s_held;
    static Vector2 s_lastPos;

    public static event FingerEventHandler FingerDown { add { s_down += value; Listen(); } remove { s_down -= value; } }
    public static event FingerEventHandler FingerUp { add { s_up += value; Listen(); } remove { s_up -= value; } }
    public static event FingerEventHandler FingerMove { add { s_move += value; Listen(); } remove { s_move -= value; } }
    public static event FingerEventHandler FingerStationary { add { s_stationary += value; Listen(); } remove { s_stationary -= value; } }

    static void Listen() => SdkFrames.EveryFrame(s_tick);

    static void Tick()
    {
        Vector3 m = Input.mousePosition;
        var pos = new Vector2(m.x, m.y);
        if (Input.GetMouseButtonDown(0) && !s_held)
        {
            s_held = true;
            s_lastPos = pos;
            s_down?.Invoke(0, pos);
            return;
        }
        if (!s_held) return;
        if (!Input.GetMouseButton(0)) { Release(pos); return; }
        if (pos != s_lastPos) { s_lastPos = pos; s_move?.Invoke(0, pos); }
        else s_stationary?.Invoke(0, pos);
    }

    static void Release(Vector2 pos)
    {
        s_held = false;
        s_up?.Invoke(0, pos);
    }
}
