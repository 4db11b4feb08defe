/*
 * Void delegates taking six, seven or eight arguments. Inside Planet.View.Entity, an Action with
 * one of these arities binds to these delegates ahead of any System.Action imported by a using
 * directive.
 */
using System;

namespace Planet.View.Entity
{
    public delegate void Action<T1, T2, T3, T4, T5, T6>(T1 p1, T2 p2, T3 p3, T4 p4, T5 p5, T6 p6);
    /// <summary>
    /// The TransformChanged events of IPlayerMove and IPlayerView use this seven-argument form.
    /// </summary>
    public delegate void Action<T1, T2, T3, T4, T5, T6, T7>(T1 p1, T2 p2, T3 p3, T4 p4, T5 p5, T6 p6, T7 p7);
    public delegate void Action<T1, T2, T3, T4, T5, T6, T7, T8>(T1 p1, T2 p2, T3 p3, T4 p4, T5 p5, T6 p6, T7 p7, T8 p8);
}
