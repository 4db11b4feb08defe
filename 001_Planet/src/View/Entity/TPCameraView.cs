/*
 * Runs the third-person camera. Each frame, Update calls Look with the player's rotation, and Look
 * places the camera behind the head at the selected zoom radius. A backward sphere cast pulls the
 * camera closer when geometry is in the way. When the camera gets too close, it moves to the head
 * and the helmet and pumpkin are put on a hidden layer. Look also turns the body toward the view
 * once the horizontal angle exceeds a clamp, and it limits the head bone's pitch. The zoom index
 * chosen through SetThirdCameraDistance selects both the camera radius and the highlight size.
 */
using Planet.Controller;
using Planet.Enums.View;
using Planet.Model.Entity;
using Planet.Model.Options;
using Planet.Service.Map;
using System.Collections.Generic;
using Uniject;
using UnityEngine;

namespace Planet.View.Entity
{
    public class TPCameraView : PlayerCameraView
    {
        private const string DefaultLayer = "Default";

        /// <summary>
        /// Gap subtracted from the sphere-cast hit distance so the camera stops short of the
        /// surface.
        /// </summary>
        private const float Delta = 0.1f;

        private const float HeadRadius = 0.25f;

        private const float HeadRotationClamp = 30f;

        private const string HidenLayer = "Clouds";

        /// <summary>
        /// Below this distance the camera collapses into the head.
        /// </summary>
        private const float MinRadius = 0.5f;

        private bool _isBowShooting;

        /// <summary>
        /// Zero-based index into _radius and _highlights.
        /// </summary>
        private int _currentZoom;

        private readonly List<float> _highlights = new List<float>
        {
            0.01f,
            0.005f,
            0.003f
        };

        private bool _isCameraAtHead;

        private readonly IPlayerBody _playerBody;

        private readonly List<float> _radius = new List<float>
        {
            2f,
            5f,
            10f
        };

        private readonly IRayBoxCollisionService _raycast;

        public TPCameraView(IPlayer player, IRayBoxCollisionService raycast, IThreadController threadController,
            ISetupProtocolSettings setupProtocolSettings, IPlayerBody playerBody) : base(player, threadController, setupProtocolSettings)
        {
            _playerBody = playerBody;
            ViewMode = PlayerViewMode.ThirdPersonMode;
            _raycast = raycast;
        }

        public override float HighlightSize
        {
            get
            {
                return _highlights[_currentZoom];
            }
        }

        public override float InteractionLength
        {
            get
            {
                // Reach grows with camera distance so that targets in front of the player stay
                // reachable. For example, at zoom index 2 the reach is 10 plus the interaction
                // distance plus the head offset length.
                return _radius[_currentZoom] + SetupProtocolSettings.InteractionDistance + DefaultHeadPosition.magnitude;
            }
        }

        public override bool IsBowShooting
        {
            get
            {
                return _isBowShooting;
            }
            set
            {
                _isBowShooting = value;
                if(value)
                {
                    // Starting a bow shot snaps the body's yaw to the player's yaw, so the body
                    // faces the aim.
                    Body.LocalRotation = Quaternion.Euler(0f, Player.Rotation.eulerAngles.y, 0f);
                }
            }
        }

        public override bool IsCameraAnimated{ get; set; }

        public override bool IsCameraTwitched {get; set; }

        public override bool CanInteract(Vector3 position)
        {
            // Compares only horizontal directions. The target is allowed when it lies within 80
            // degrees of the body's forward direction.
            var vector = position - Player.BoundingBox.Center;
            var vectorNormalised = vector.normalized;
            var direction = new Vector2(Body.Forward.x, Body.Forward.z);
            var target = new Vector2(vectorNormalised.x, vectorNormalised.z);
            var angle = Vector2.Angle(direction, target);
            return angle <= 80f;
        }

        public override Ray GetRayFromHead(Vector3 position)
        {
            // The position is treated as a screen point, not a world point.
            return Camera.ScreenPointToRay(position);
        }

        public override void Init(Camera camera, ITransform head, ITransform body, TweenPosition tweenCamera,
            TweenRotation tweenRotationCamera)
        {
            base.Init(camera, head, body, tweenCamera, tweenRotationCamera);
            Body.LocalRotation = Quaternion.Euler(0f, Player.Rotation.eulerAngles.y, 0f);
            // Setting false only clears the flag; the body was already aligned one line earlier.
            IsBowShooting = false;
        }

        public override void Look(Quaternion rotation)
        {
            var playerPosition = Player.Position + DefaultHeadPosition;
            var radius = _radius[_currentZoom];
            var backward = rotation * Vector3.back;
            var forward = rotation * Vector3.forward;
            var ray = new Ray(playerPosition, backward);
            // Casts a sphere of HeadRadius backward from the head, up to the zoom radius, to find
            // the nearest obstruction.
            var cameraPosition = _raycast.IntersectionSphere(ray, _radius[_currentZoom], HeadRadius, false, null);
            if(cameraPosition != null)
            {
                // For example, with zoom radius 5 and a hit 3.2 away, distance is 3.1 and the
                // camera sits 3.1 back. A hit 0.55 away gives 0.45, which is below MinRadius, so
                // the camera moves into the head.
                float distance = MathU.Clamp((ray.origin - cameraPosition.Value).magnitude - Delta, 0f, radius);
                if(distance < MinRadius)
                {
                    radius = 0f;

                    if(!_isCameraAtHead)
                    {
                        _isCameraAtHead = true;
                        // Moving the helmet and pumpkin to the hidden layer keeps them from
                        // filling the view while the camera is inside the head.
                        _playerBody.Helmet.Obj.layer = LayerMask.NameToLayer(HidenLayer);
                        _playerBody.PumpkinHead.Obj.layer = LayerMask.NameToLayer(HidenLayer);
                    }
                }

                if(distance < radius)
                    radius = distance;
            }

            // Restores the headgear layers whenever the camera is far enough out.
            if(radius > MinRadius)
            {
                _isCameraAtHead = false;
                _playerBody.Helmet.Obj.layer = LayerMask.NameToLayer(DefaultLayer);
                _playerBody.PumpkinHead.Obj.layer = LayerMask.NameToLayer(DefaultLayer);
            }

            // The body yaw follows the camera during bow shooting, or once the view has turned at
            // least 30 degrees away from the body horizontally. It rotates by the yaw change
            // between the previous head rotation and the new rotation.
            if(IsBowShooting || Vector2.Angle(new Vector2(forward.x, forward.z),
                    new Vector2(Body.Forward.x, Body.Forward.z)) >= HeadRotationClamp)
            {
                var deltaRotation = Head.LocalRotation * Quaternion.Inverse(rotation);
                Body.LocalRotation = Quaternion.AngleAxis(
                    Body.LocalRotation.eulerAngles.y - deltaRotation.eulerAngles.y,
                    Vector3.up);
            }

            // Limits the head bone's pitch to plus or minus 30 degrees, while the camera itself
            // keeps the full rotation.
            float angleX = MathU.Clamp(-MathU.DeltaAngle(rotation.eulerAngles.x, 0f), -HeadRotationClamp,
                HeadRotationClamp);
            _playerBody.Head.transform.rotation = Quaternion.Euler(angleX, rotation.eulerAngles.y, 0f);

            Head.LocalRotation = rotation;
            Head.LocalPosition = backward*radius;
        }

        public override void Reset()
        {
            if(IsInit)
            {
                Look(Quaternion.identity);
                ResetCamera();
            }
        }

        public override void SetThirdCameraDistance(int value)
        {
            // Converts the one-based distance setting to an index, so it expects 1 to 3. For
            // example, 2 selects radius 5 and highlight 0.005. Look re-places the camera
            // immediately if it is already set up.
            _currentZoom = value - 1;
            if(Head != null)
                Look(Head.LocalRotation);
        }

        public override void Update()
        {
            if(IsInit)
            {
                Look(Player.Rotation);
            }
        }
    }
}
