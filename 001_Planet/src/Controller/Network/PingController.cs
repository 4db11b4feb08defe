/*
 * Keeps a network connection alive and watches for silence. A one-second timer compares the
 * current tick count with the last ping sent and the last event received from the network service.
 * It pings once the ping interval has passed, and the ping says whether the user acted within the
 * last minute. If no event arrives within keep-alive timeout plus ping interval, it logs, stops
 * the timer and raises ConnectionLost. InitializeNetworkService must be called before Start, or
 * received events never reset the silence clock.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using Planet.Model.Network.Protobuf.Event;
using Planet.Model.Options;
using Planet.Service.Network;
using Planet.Tools;
using Uniject.Interface;

namespace Planet.Controller.Network
{
    public class PingController : IPingController
    {
        private const int TimerPeriod = 1000;

        private readonly IProcessActionService _processActionService;
        private readonly ISetupProtocolSettings _setupProtocolSettings;
        private long _lastEventReceivedTime;
        private long _lastPingSendTime;
        private INetworkService _networkService;

        /// <summary>
        /// A System.Timers.Timer raises Elapsed on a thread-pool thread, so CheckPing runs outside
        /// the caller's thread.
        /// </summary>
        private readonly Timer _timer = new Timer {Interval = TimerPeriod};

        private bool _isUserActive;
        private long _lastUserActivityTime;

        public PingController(IProcessActionService processActionService, ISetupProtocolSettings setupProtocolSettings)
        {
            _processActionService = processActionService;
            _setupProtocolSettings = setupProtocolSettings;

            _timer.Elapsed += TimerElapsed;
        }

        public event Action ConnectionLost;

        public void InitializeNetworkService(INetworkService networkService)
        {
            _networkService = networkService;
            _networkService.EventReceived += OnEventReceived;
        }

        public void Start()
        {
            // Both timestamps are reset so that a restart after a long pause does not trip the
            // timeout at once.
            _lastPingSendTime = DateTime.Now.Ticks;
            _lastEventReceivedTime = DateTime.Now.Ticks;
            _timer.Start();
        }

        public void Stop()
        {
            _timer.Stop();
        }

        public void UserActivity()
        {
            _isUserActive = true;
            _lastUserActivityTime = DateTime.Now.Ticks;
        }

        private void CheckPing()
        {
            // set user inactive one minute after his last activity
            if (_isUserActive && DateTime.Now.Ticks - _lastUserActivityTime > TimeSpan.TicksPerMinute)
            {
                _isUserActive = false;
            }

            // Ticks are 100 ns units. With a 5 s ping interval and a 10 s keep-alive timeout, loss
            // is declared after more than 15 s with no event.
            if (DateTime.Now.Ticks - _lastEventReceivedTime > _setupProtocolSettings.KeepAliveTimeoutInTicks + _setupProtocolSettings.PingIntervalInTicks)
            {
                SLogger.LogError(SLogger.LogComponents.Network, "Keep alive timeout!!!");
                Stop();
                OnConnectionLost();
            }
            if (DateTime.Now.Ticks - _lastPingSendTime > _setupProtocolSettings.PingIntervalInTicks)
            {
                Ping();
            }
        }

        private void OnConnectionLost()
        {
            ConnectionLost?.Invoke();
        }

        private void OnEventReceived(ProtoEvent protoEvent)
        {
            _lastEventReceivedTime = DateTime.Now.Ticks;
        }

        private void Ping()
        {
            _lastPingSendTime = DateTime.Now.Ticks;
            _processActionService.PingAction(_isUserActive);
        }

        private void TimerElapsed(object sender, ElapsedEventArgs e)
        {
            CheckPing();
        }

        public IList<IReleasable> Release()
        {
            Stop();
            // Handlers are dropped so no subscriber is called after release.
            ConnectionLost = null;
            return null;
        }
    }
}
