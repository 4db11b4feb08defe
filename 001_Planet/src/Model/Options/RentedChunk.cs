/*
 * Tracks one rented chunk's position, title, daily price and remaining time, and raises Expiring
 * from one-shot timers. The warning call passes false and comes ahead of the end, and the final
 * call passes true when the time runs out. TimeLeft is worked out on demand from the time recorded
 * at construction.
 */
using System;
using Planet.Tools.Map;
using Planet.Tools.Timer;

namespace Planet.Model.Options
{
    public class RentedChunk : IRentedChunk
    {
        #region events

        /// <summary>
        /// Receives the chunk and true on final expiry or false for the warning. Timer-driven calls
        /// come from System.Timers.Timer, so handlers run on a thread-pool thread.
        /// </summary>
        public event Action<IRentedChunk, bool> Expiring;

        #endregion

        #region fields

        private readonly DateTime _eventReceivedDateTime;
        /// <summary>
        /// Remaining time in milliseconds as given, which is also the interval of the final timer.
        /// </summary>
        private readonly long _timeLeft;
        private readonly string _title;
        private readonly long _dailyRentPrice;

        #endregion

        #region constructor

        public RentedChunk(Vector2i position, long timeLeft, long dailyRentPrice, string title)
        {
            Position = position;
            _eventReceivedDateTime = DateTime.Now;
            _timeLeft = timeLeft;
            _title = title;
            _dailyRentPrice = dailyRentPrice;
            Expiring = null;

            // System.Timers.Timer needs a positive interval no larger than Int32.MaxValue, so
            // other values start no timers at all.
            if (timeLeft > 0 && timeLeft < Int32.MaxValue)
            {
                var expiredTimer = new System.Timers.Timer(timeLeft) { AutoReset = false };
                expiredTimer.Elapsed += ExpiredTimerOnElapsed;
                expiredTimer.Start();

                const int expiringTime = TimeSpanConstans.MsPerMinute * 2; // 2 minutes

                // Warning delay: with more than an hour left it fires one hour before the end, so
                // 90 minutes gives 30. With two minutes to an hour left it fires two minutes after
                // construction. Otherwise the warning is raised at once and no second timer is
                // made.
                if (timeLeft > TimeSpanConstans.MsPerHour)
                {
                    timeLeft -= TimeSpanConstans.MsPerHour;
                }
                else if (timeLeft > expiringTime)
                {
                    timeLeft = expiringTime;
                }
                else
                {
                    OnExpiring(false);
                    return;
                }

                var expiringTimer = new System.Timers.Timer(timeLeft) { AutoReset = false };
                expiringTimer.Elapsed += ExpiringTimerOnElapsed;
                expiringTimer.Start();
            }
        }

        #endregion

        #region properties

        public Vector2i Position { get; private set; }

        public TimeSpan TimeLeft
        {
            get
            {
                var shift = _eventReceivedDateTime - DateTime.Now;
                // Remaining time is the whole seconds of _timeLeft minus the time elapsed since
                // construction. For example, 90500 ms gives 90 s, and after 30 s this returns 60
                // s; it turns negative once the end has passed.
                return shift.Add(new TimeSpan(0, 0, (int)(_timeLeft / TimeSpanConstans.MsPerSec)));
            }
        }

        public string Title
        {
            // Falls back to the position as "X:Z" when the title is null or empty.
            get { return String.IsNullOrEmpty(_title) ? string.Format("{0}:{1}", Position.X, Position.Z) : _title; }
        }

        public long DailyRentPrice
        {
            get { return _dailyRentPrice; }
        }

        #endregion

        #region methods

        private void ExpiredTimerOnElapsed(object sender, System.Timers.ElapsedEventArgs elapsedEventArgs)
        {
            OnExpiring(true);
        }

        private void ExpiringTimerOnElapsed(object sender, System.Timers.ElapsedEventArgs elapsedEventArgs)
        {
            OnExpiring(false);
        }

        private void OnExpiring(bool expired)
        {
            if(Expiring != null)
            {
                Expiring(this, expired);
            }
        }

        #endregion
    }
}
