/*
 * Supplies first-person camera behavior to the shared player camera view. Interaction distance
 * comes from protocol settings. Animation and twitch flags map onto the enabled state of the
 * position and rotation tweens. Look turns the body only around the vertical axis and gives the
 * head the full rotation. Reset puts the head back to the player's rotation at a zero local
 * offset.
 */
using Planet.Controller;
using Planet.Enums.View;
using Planet.Model.Entity;
using Planet.Model.Options;
using Planet.View.Entity;
using UnityEngine;

namespace Planet.View
{
    public class FPCameraView : PlayerCameraView
    {
        public override float HighlightSize
        {
            get { return 0.01f; }
        }

        public override float InteractionLength
        {
            get { return SetupProtocolSettings.InteractionDistance; }
        }

        public override bool IsCameraAnimated
        {
            // Reading or setting the flag only toggles the tween component; it does not start or
            // restart the tween.
            get { return TweenPositionCamera.enabled; }
            set { TweenPositionCamera.enabled = value; }
        }

        public override bool IsCameraTwitched
        {
            get { return TweenRotationCamera.enabled; }
            set { TweenRotationCamera.enabled = value; }
        }

        public FPCameraView(IPlayer player, IThreadController threadController, ISetupProtocolSettings setupProtocolSettings)
            : base(player, threadController, setupProtocolSettings)
        {
            ViewMode = PlayerViewMode.FirstPersonMode;
        }

        public override bool CanInteract(Vector3 position)
        {
            // In first person every position counts as reachable; only the distance from
            // InteractionLength limits interaction.
            return true;
        }

        public override Ray GetRayFromHead(Vector3 position)
        {
            // The position is treated as screen coordinates and turned into a ray through the
            // camera.
            return Camera.ScreenPointToRay(position);
        }


        public override void Look(Quaternion rotation)
        {
            // Only the yaw goes to the body, so looking up or down tilts the head while the body
            // stays upright.
            Body.LocalRotation = Quaternion.AngleAxis(rotation.eulerAngles.y, Vector3.up);
            Head.LocalRotation = rotation;
        }

        public override void Reset()
        {
            // Reset does nothing until Head has been assigned, so calling it before setup is
            // harmless.
            if (Head == null) return;
            Head.LocalRotation = Player.Rotation;
            Head.LocalPosition = Vector3.zero;
            ResetCamera();
        }
    }
}
