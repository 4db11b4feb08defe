using System;
using System.Collections.Generic;
using Planet.Tools;
using Uniject.Impl;
using UnityEngine;

namespace Planet.Controller
{
    /// <summary>
    /// The game clock. The server gives the world tick (on joining a map and in its tick updates);
    /// between them the clock runs on by itself at 20 ticks a second, raising Tick once per tick and
    /// each custom subscriber once every period ticks.
    /// </summary>
    public class TimeController : ITimeController
    {
        /// <summary>
        /// One tick is 50 milliseconds of real time.
        /// </summary>
        public const float TickDuration = 0.05f;

        /// <summary>
        /// The most ticks run in one frame; a longer frame drops the rest until the server's next
        /// tick puts the clock right.
        /// </summary>
        private const int MaxTicksPerFrame = 10;

        private const int SunsetStartTick = 11800;
        private const int NightStartTick = 14000;
        private const int SunriseStartTick = 22000;

        private readonly List<Couple<Action, int>> _customSubscribers = new List<Couple<Action, int>>();
        private float _elapsed;

        public TimeController(IUnityEventService eventService)
        {
            eventService.Update += EventServiceOnUpdate;
        }

        public event Action Tick;

        public bool Paused { get; private set; }

        public long Ticks { get; private set; }

        /// <summary>
        /// The tick of the current game day, 0 to 23999; tick 0 is 06:00.
        /// </summary>
        public int DayTicks
        {
            get
            {
                var dayTicks = (int)(Ticks % TimeDate.TicksPerDay);
                return dayTicks < 0 ? dayTicks + TimeDate.TicksPerDay : dayTicks;
            }
        }

        public TimeDate Now
        {
            get { return TimeDate.FromTicks(Ticks); }
        }

        public void Init(long ticks)
        {
            Ticks = ticks;
            _elapsed = 0f;
        }

        public void SubscribeToTicksCustom(Action action, int period)
        {
            if (action == null || period <= 0)
            {
                return;
            }

            _customSubscribers.Add(new Couple<Action, int>(action, period));
        }

        public void UnsubscribeFromTicksCustom(Action action, int period = -1)
        {
            for (var i = _customSubscribers.Count - 1; i >= 0; i--)
            {
                var subscriber = _customSubscribers[i];
                if (subscriber.First == action && (period < 0 || subscriber.Second == period))
                {
                    _customSubscribers.RemoveAt(i);
                    return;
                }
            }
        }

        public void PauseTime()
        {
            Paused = true;
        }

        public void ResumeTime()
        {
            Paused = false;
            _elapsed = 0f;
        }

        /// <summary>
        /// From 04:00 (tick 22000) to 06:00, when the light climbs back.
        /// </summary>
        public bool IsSunRise()
        {
            return DayTicks >= SunriseStartTick;
        }

        /// <summary>
        /// From 20:00 (tick 14000) to 04:00.
        /// </summary>
        public bool IsNight()
        {
            return DayTicks >= NightStartTick && DayTicks < SunriseStartTick;
        }

        /// <summary>
        /// From 17:48 (tick 11800) to 20:00, when the light falls.
        /// </summary>
        public bool IsSunSet()
        {
            return DayTicks >= SunsetStartTick && DayTicks < NightStartTick;
        }

        /// <summary>
        /// From 06:00 (tick 0) to 17:48.
        /// </summary>
        public bool IsDay()
        {
            return DayTicks < SunsetStartTick;
        }

        private void EventServiceOnUpdate()
        {
            if (Paused)
            {
                return;
            }

            _elapsed += Time.deltaTime;
            var steps = 0;
            while (_elapsed >= TickDuration)
            {
                _elapsed -= TickDuration;
                if (steps++ >= MaxTicksPerFrame)
                {
                    _elapsed = 0f;
                    break;
                }

                Ticks++;
                OnTick();
            }
        }

        private void OnTick()
        {
            var tick = Tick;
            if (tick != null)
            {
                tick();
            }

            // A copy, so a subscriber may unsubscribe itself or others while being called.
            var subscribers = _customSubscribers.ToArray();
            for (var i = 0; i < subscribers.Length; i++)
            {
                if (Ticks % subscribers[i].Second == 0)
                {
                    subscribers[i].First();
                }
            }
        }
    }
}
