/*
 * Moves a sky camera in step with a followed camera. On each Update, while active and enabled, it
 * copies that camera's rotation. It also rises or falls by one twentieth of how far that camera
 * has moved vertically since SetFollowCamera. SetFollowCamera must come before SetActive(true),
 * because Update reads the followed transform.
 */
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.Tools
{
    public class SkyCameraController : TestableComponent, ISkyCameraController
    {
        public SkyCameraController([Specify(Path = "Sky/SkyCamera")]TestableGameObject obj, IUnityEventService eventService) : base(obj)
        {
            _basePosition = Obj.Transform.Position;
            eventService.Update += EventServiceOnUpdate;
        }

        private void EventServiceOnUpdate()
        {
            if (!_isActive || !Enabled)
            {
                return;
            }

            Obj.Transform.Rotation = _followCameraTransform.Rotation;
            // X and Z stay at the position taken at construction; if the followed camera climbs 10
            // units, the sky camera climbs 0.5.
            Obj.Transform.Position = new Vector3(_basePosition.x, _basePosition.y + (_followCameraTransform.Position.y - _playerCameraBasePosition.y) / 20f, _basePosition.z);
        }

        [Specify]
        private Camera _camera;

        public Color32 BackgroundColor
        {
            get { return _camera.backgroundColor; }
            set { _camera.backgroundColor = value; }
        }
        
        private Vector3 _basePosition;
        private ITransform _followCameraTransform;

        public Vector3 Position
        {
            get { return Obj.Transform.Position; }
        }

        private bool _isActive;
        public void SetActive(bool state)
        {
            _isActive = state;
        }

        private Vector3 _playerCameraBasePosition;

        public void SetFollowCamera(ITransform transform)
        {
            _followCameraTransform = transform;
            // Reference height that the vertical offset in Update is measured from.
            _playerCameraBasePosition = transform.Position;
        }
    }
}
