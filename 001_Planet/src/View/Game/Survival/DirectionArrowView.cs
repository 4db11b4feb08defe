/*
 * Keeps a 3D arrow in the HUD pointing toward a cardinal direction chosen from the player's chunk
 * position. SetPlayerTransform must run before SetRotation and UpdateTarget, because both read the
 * head transform. On each Unity update while the view is shown, the arrow's yaw is set in one of
 * two ways. If SetRotation has stored a reference rotation, the yaw is turned against the head's
 * change in yaw since the previous frame. Otherwise it is set outright from the head yaw and the
 * target direction.
 */
using Planet.Enums;
using Planet.Model.Map;
using Planet.Tools.Map;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Game.Survival
{
    public class DirectionArrowView : View, IDirectionArrowView
    {
        [Specify("DirectionArrow")]
        private Transform _arrowTransform;

        /// <summary>
        /// Chunk coordinates are treated as repeating tiles 50 chunks wide, and the position is
        /// folded to within 25 of the nearest tile center.
        /// </summary>
        private const int TemplateSize = 50;
        private const int TemplateHalfSize = 25;
        private ITransform _head;
        private Quaternion? _lastPlayerRotation;
        private CardinalDirections _targetDirection;

        public DirectionArrowView([Resource("Prefabs/View/Game/HUD/DirectionArrow", ScenePath = "UI Root/Game")] TestableGameObject obj, IUnityEventService eventService) : base(obj)
        {
            _arrowTransform.localPosition = new Vector3(0, 80, 280);
            eventService.Update += EventServiceOnUpdate;
        }

        public void SetPlayerTransform(ITransform head)
        {
            _head = head;
        }

        public void SetRotation(Vector3 initialRotate)
        {
            _arrowTransform.rotation = Quaternion.Euler(initialRotate);
            _lastPlayerRotation = _head.Rotation;
        }

        public void UpdateTarget()
        {
            var chunkPosition = Chunk.ToChunkPosition(Vector3i.Unity2MapPosition(_head.Position));
            _targetDirection = CalculateArrowTarget(chunkPosition);
        }

        public void EventServiceOnUpdate()
        {
            if (!IsShown)
                return;

            float yRotation;

            if (_lastPlayerRotation != null)
            {
                // The arrow turns opposite to the head's yaw change. A wrap such as 359 to 1 gives
                // a diff of -358, which produces the same rotation modulo 360.
                var diff = _head.Rotation.eulerAngles - _lastPlayerRotation.Value.eulerAngles;
                yRotation = _arrowTransform.eulerAngles.y - diff.y;
                _lastPlayerRotation = _head.Rotation;
            }
            else
            {
                // For example, a head yaw of 30 with an East target gives 90 - 30 + 90 = 150.
                yRotation = 90 - _head.Rotation.eulerAngles.y + GetRotationByCardinalDirection(_targetDirection);
            }
            
            _arrowTransform.rotation = Quaternion.Euler(new Vector3(90, yRotation, 0));
        }

        private CardinalDirections CalculateArrowTarget(Vector2i chunkPosition)
        {
            // Because % keeps the sign, the remainder lies between -49 and 49, and values beyond
            // ±25 are shifted by 50 toward zero. For example, X = 40 becomes -10 and X = -30
            // becomes 20.
            var positionOnTemplate = new Vector2i(chunkPosition.X % TemplateSize, chunkPosition.Z % TemplateSize);
            positionOnTemplate = new Vector2i(
                Mathf.Abs(positionOnTemplate.X) > TemplateHalfSize
                    ? positionOnTemplate.X > 0 ? positionOnTemplate.X - TemplateSize : positionOnTemplate.X + TemplateSize
                    : positionOnTemplate.X,
                Mathf.Abs(positionOnTemplate.Z) > TemplateHalfSize
                    ? positionOnTemplate.Z > 0 ? positionOnTemplate.Z - TemplateSize : positionOnTemplate.Z + TemplateSize
                    : positionOnTemplate.Z);
            
            // The larger absolute axis decides the result. A dominant X gives 2 if positive and 3
            // otherwise; otherwise a positive Z gives 0, and the rest give 1, except where X = -Z
            // with X > Z, which gives 2. So (10, -3) gives 2 and (0, 0) gives 1. The integers are
            // cast straight to CardinalDirections.
            return (CardinalDirections) (Mathf.Abs(positionOnTemplate.X) > Mathf.Abs(positionOnTemplate.Z)
                ? (positionOnTemplate.X > 0 ? 2 : 3)
                : (positionOnTemplate.Z > 0 ? 0 : (positionOnTemplate.X > positionOnTemplate.Z && positionOnTemplate.X + positionOnTemplate.Z == 0 ? 2 : 1)));
        }

        /// <summary>
        /// Yaw offset added to the absolute arrow rotation; any other value adds nothing.
        /// </summary>
        private float GetRotationByCardinalDirection(CardinalDirections direction)
        {
            switch (direction)
            {
                case CardinalDirections.North:
                    return 0;
                case CardinalDirections.South:
                    return 180;
                case CardinalDirections.West:
                    return -90;
                case CardinalDirections.East:
                    return 90;
                default:
                    return 0;
            }
        }
    }
}
