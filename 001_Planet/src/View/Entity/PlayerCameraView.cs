/*
 * Base for player camera views. It holds the camera, head and body transforms and the tweens
 * passed in by Init, and it implements a timed camera twitch for its subclasses. TwitchCamera
 * starts a one-shot 300 ms timer. The first tick queues ResetCamera on the main thread and
 * restarts the timer, and the second tick ends the twitch, so a new twitch can begin only about
 * 600 ms later. Subclasses supply looking, resetting, ray casting and interaction rules.
 */
using System.Timers;
using Planet.Controller;
using Planet.Enums;
using Planet.Enums.Thread;
using Planet.Enums.View;
using Planet.Model.Entity;
using Planet.Model.Options;
using Planet.Tools;
using UnityEngine;
using Uniject;

namespace Planet.View.Entity
{
    public abstract class PlayerCameraView : IPlayerCameraView
    {
        /// <summary>
        /// Copied from the player's eye offset at construction and never updated afterwards.
        /// </summary>
        protected readonly Vector3 DefaultHeadPosition;
        protected ISetupProtocolSettings SetupProtocolSettings;
        protected readonly IPlayer Player;
        private readonly IThreadController _threadController;
        protected TweenPosition TweenPositionCamera;
        protected TweenRotation TweenRotationCamera;
        /// <summary>
        /// A System.Timers timer raises Elapsed off the Unity main thread. For that reason the
        /// camera reset is queued through the thread controller rather than called directly.
        /// </summary>
        private readonly Timer _timer = new Timer {AutoReset = false, Interval = 300};
        /// <summary>
        /// 0 while waiting for the first tick, 1 while waiting for the second.
        /// </summary>
        private byte _twitchState;
        private bool _isCameraTwitched;

        protected PlayerCameraView(IPlayer player, IThreadController threadController, ISetupProtocolSettings setupProtocolSettings)
        {
            Player = player;
            _threadController = threadController;
            SetupProtocolSettings = setupProtocolSettings;
            DefaultHeadPosition = Player.EyeOffset;
            _timer.Elapsed += TimerOnElapsed;
        }

        public PlayerViewMode ViewMode { get; protected set; }

        public ITransform Head { get; protected set; }

        public ITransform Body { get; protected set; }

        public GameObject HeadObj { get; protected set; }

        public Camera Camera { get; protected set; }

        public bool IsInit { get; private set; }

        public virtual void Init(Camera camera, ITransform head, ITransform body, TweenPosition tweenCamera,
            TweenRotation tweenRotationCamera)
        {
            Camera = camera;
            Head = head;
            Body = body;
            TweenPositionCamera = tweenCamera;
            TweenRotationCamera = tweenRotationCamera;
            Camera.nearClipPlane = 0.1f;
            IsInit = true;
        }

        public virtual void SetHeadPosition(Vector3 position)
        {
            Head.LocalPosition = position;
        }

        public virtual void TwitchCamera()
        {
            // Twitches are ignored before Init has run and while one is already in progress.
            if (_isCameraTwitched || !IsInit)
            {
                return;
            }

            // Sets both the subclass's IsCameraTwitched and the private guard. ResetCamera later
            // clears only the first one, and the guard stays set until the second timer tick.
            IsCameraTwitched = _isCameraTwitched = true;
            _twitchState = 0;
            _timer.Start();
        }

        public abstract bool IsCameraAnimated { get; set; }

        public virtual bool IsBowShooting { get; set; }

        public abstract bool IsCameraTwitched { get; set; }

        private void TimerOnElapsed(object sender, ElapsedEventArgs elapsedEventArgs)
        {
            if (_twitchState == 0)
            {
                _threadController.AddTaskToMainThread(ResetCamera, true, TaskType.Default);
                _twitchState = 1;
                _timer.Start();
            }
            else
            {
                _isCameraTwitched = false;
            }
        }

        /// <summary>
        /// Runs on the main thread as the queued task. It clears the bow-shooting and twitch flags
        /// before straightening the camera.
        /// </summary>
        protected void ResetCamera()
        {
            IsBowShooting = false;
            IsCameraTwitched = false;
            // Clears roll only, keeping pitch and yaw.
            Camera.transform.localRotation = Quaternion.Euler(new Vector3(Camera.transform.localEulerAngles.x,
                Camera.transform.localEulerAngles.y, 0));
        }

        public virtual void Update()
        {
        }

        public abstract void Look(Quaternion rotation);

        public abstract void Reset();

        public abstract Ray GetRayFromHead(Vector3 position);

        public abstract float InteractionLength { get; }

        public abstract float HighlightSize { get; }

        public abstract bool CanInteract(Vector3 position);

        public virtual void SetThirdCameraDistance(int value)
        {
        }
    }
}
