namespace Planet.Tools
{
    /// <summary>
    /// A stretch of the game day from Start to End. When End is earlier than Start the period runs
    /// through midnight, so 20:00 to 04:00 is the night.
    /// </summary>
    public class TimeDatePeriod
    {
        private readonly bool _includesEnd;

        /// <param name="includesEnd">Whether End itself belongs to the period; Start always does.</param>
        public TimeDatePeriod(TimeDate start, TimeDate end, bool includesEnd = false)
        {
            Start = start;
            End = end;
            _includesEnd = includesEnd;
        }

        public TimeDate Start { get; private set; }

        public TimeDate End { get; private set; }

        /// <summary>
        /// The period's length in seconds; a period from a time to the same time is a whole day.
        /// </summary>
        public int LengthSeconds
        {
            get
            {
                int length = End.TotalSeconds - Start.TotalSeconds;
                return length <= 0 ? length + TimeDate.SecondsPerDay : length;
            }
        }

        public bool Contains(TimeDate time)
        {
            int offset = OffsetFromStart(time);
            return _includesEnd ? offset <= LengthSeconds : offset < LengthSeconds;
        }

        /// <summary>
        /// How far the time is into the period: 0 at Start, 1 at End, clamped to 0..1.
        /// </summary>
        public float InverseLerp(TimeDate time)
        {
            float ratio = OffsetFromStart(time) / (float)LengthSeconds;
            return ratio > 1f ? 1f : ratio;
        }

        public override string ToString()
        {
            return Start + " - " + End;
        }

        private int OffsetFromStart(TimeDate time)
        {
            int offset = time.TotalSeconds - Start.TotalSeconds;
            return offset < 0 ? offset + TimeDate.SecondsPerDay : offset;
        }
    }
}
