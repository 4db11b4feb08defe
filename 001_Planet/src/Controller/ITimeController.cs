using System;
using Planet.Tools;
using UnityEngine;

namespace Planet.Controller
{
    /// <summary>
    /// Declares a game clock started from a tick count through Init. It can be paused and resumed,
    /// and it reports day ticks and the current date. It raises a per-tick event, takes
    /// subscriptions at a custom tick period, and answers whether it is day, night, sunrise or
    /// sunset.
    /// </summary>
    public interface ITimeController
    {
        void Init(long ticks);

        bool Paused { get; }

        long Ticks { get; }

        int DayTicks { get; }

        TimeDate Now { get; }

        event System.Action Tick;

        void SubscribeToTicksCustom(System.Action action, int period);
       
        void UnsubscribeFromTicksCustom(System.Action action, int period = -1);


        void PauseTime();

        void ResumeTime();

        bool IsSunRise();

        bool IsNight();

        bool IsSunSet();

        bool IsDay();
    }
}
