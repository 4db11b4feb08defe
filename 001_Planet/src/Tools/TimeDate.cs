using System;

namespace Planet.Tools
{
    /// <summary>
    /// A time of the game day: hours, minutes and seconds on a 24-hour clock. The game counts a day
    /// in <see cref="TicksPerDay"/> ticks starting at 06:00, so tick 22000, where the sun starts to
    /// rise, is 04:00.
    /// </summary>
    public struct TimeDate : IEquatable<TimeDate>, IComparable<TimeDate>
    {
        public const int SecondsPerDay = 24 * 60 * 60;
        public const int TicksPerDay = 24000;

        /// <summary>
        /// The time of day at tick 0.
        /// </summary>
        public const int FirstTickSeconds = 6 * 60 * 60;

        private readonly int _totalSeconds;

        /// <summary>
        /// Values outside the clock wrap, so 25:00 is 01:00 and -1:00 is 23:00.
        /// </summary>
        public TimeDate(int hours, int minutes, int seconds)
        {
            _totalSeconds = Wrap(hours * 3600 + minutes * 60 + seconds);
        }

        public int Hours
        {
            get { return _totalSeconds / 3600; }
        }

        public int Minutes
        {
            get { return _totalSeconds / 60 % 60; }
        }

        public int Seconds
        {
            get { return _totalSeconds % 60; }
        }

        /// <summary>
        /// Seconds since midnight, 0 to 86399.
        /// </summary>
        public int TotalSeconds
        {
            get { return _totalSeconds; }
        }

        /// <summary>
        /// The elapsed part of the day, from 0 at midnight towards 1; noon is 0.5.
        /// </summary>
        public float Normalized
        {
            get { return _totalSeconds / (float)SecondsPerDay; }
        }

        /// <summary>
        /// The ticks since the start of the game day (06:00), 0 to 23999.
        /// </summary>
        public int Ticks
        {
            get { return (int)((long)Wrap(_totalSeconds - FirstTickSeconds) * TicksPerDay / SecondsPerDay); }
        }

        /// <summary>
        /// The time at a tick of the game day; whole days are dropped.
        /// </summary>
        public static TimeDate FromTicks(long ticks)
        {
            long dayTicks = ticks % TicksPerDay;
            if (dayTicks < 0)
            {
                dayTicks += TicksPerDay;
            }

            return FromSeconds((int)(dayTicks * SecondsPerDay / TicksPerDay) + FirstTickSeconds);
        }

        /// <summary>
        /// The time at the given part of the day; whole days are dropped, so 1.25 is 06:00.
        /// </summary>
        public static TimeDate FromNormalized(float dayPart)
        {
            return FromSeconds((int)Math.Round((dayPart - Math.Floor(dayPart)) * SecondsPerDay));
        }

        public static TimeDate FromSeconds(int totalSeconds)
        {
            return new TimeDate(0, 0, totalSeconds);
        }

        public static bool operator ==(TimeDate a, TimeDate b)
        {
            return a._totalSeconds == b._totalSeconds;
        }

        public static bool operator !=(TimeDate a, TimeDate b)
        {
            return a._totalSeconds != b._totalSeconds;
        }

        public static bool operator <(TimeDate a, TimeDate b)
        {
            return a._totalSeconds < b._totalSeconds;
        }

        public static bool operator >(TimeDate a, TimeDate b)
        {
            return a._totalSeconds > b._totalSeconds;
        }

        public static bool operator <=(TimeDate a, TimeDate b)
        {
            return a._totalSeconds <= b._totalSeconds;
        }

        public static bool operator >=(TimeDate a, TimeDate b)
        {
            return a._totalSeconds >= b._totalSeconds;
        }

        public int CompareTo(TimeDate other)
        {
            return _totalSeconds.CompareTo(other._totalSeconds);
        }

        public bool Equals(TimeDate other)
        {
            return _totalSeconds == other._totalSeconds;
        }

        public override bool Equals(object obj)
        {
            return obj is TimeDate && Equals((TimeDate)obj);
        }

        public override int GetHashCode()
        {
            return _totalSeconds;
        }

        public override string ToString()
        {
            return string.Format("{0:00}:{1:00}:{2:00}", Hours, Minutes, Seconds);
        }

        private static int Wrap(int totalSeconds)
        {
            int result = totalSeconds % SecondsPerDay;
            return result < 0 ? result + SecondsPerDay : result;
        }
    }
}
