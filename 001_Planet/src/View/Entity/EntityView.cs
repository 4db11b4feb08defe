using System;
using System.Collections.Generic;
using Planet.Model.Entity;
using Planet.Tools.Map;
using protocol;
using UnityEngine;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Entity
{
    /// <summary>
    /// Base of the views of entities: the scene object, the entity model it shows, and the move of
    /// the model through the map's blocks with the object following it.
    /// </summary>
    public abstract class EntityView : TestableComponent, IEntityView
    {
        /// <summary>
        /// Step used to pull a sneaking entity back from an edge it would fall from.
        /// </summary>
        private const float SneakEdgeStep = 0.05f;

        protected readonly IUnityEventService UnityEventService;
        private readonly IEntity _entity;

        public event Action Grounded;

        protected EntityView(TestableGameObject obj, IEntity entity, IUnityEventService eventService)
            : base(obj)
        {
            _entity = entity;
            UnityEventService = eventService;
        }

        public Vector3 NextPosition { get; set; }

        public Vector3 NextRotation { get; set; }

        /// <summary>
        /// Active state of the scene object; subclasses add what showing or hiding means for them.
        /// </summary>
        public new virtual bool Enabled
        {
            get { return base.Enabled; }
            set { base.Enabled = value; }
        }

        /// <summary>
        /// Mixes the colours of the effects, each counted once per level; no effect gives black.
        /// </summary>
        public virtual Color32 CalcPotionLiquidColor(IList<pStatusEffect> effects)
        {
            if (effects == null || effects.Count == 0)
                return new Color32(0, 0, 0, 255);

            float r = 0f, g = 0f, b = 0f, weight = 0f;
            for (int i = 0; i < effects.Count; i++)
            {
                Color color = StatusEffectColor(effects[i].type);
                // Level 0 is the first level, so it still counts once.
                float level = Math.Max(1, effects[i].level + 1);
                r += color.r * level;
                g += color.g * level;
                b += color.b * level;
                weight += level;
            }
            return new Color(r / weight, g / weight, b / weight, 1f);
        }

        /// <summary>
        /// Moves the entity by the motion, stopped by the blocks it would enter and stepping up
        /// blocks no higher than its step height. The collision flags, the ground state and the fall
        /// distance of the entity follow the move, and the object is placed at the new position.
        /// </summary>
        public void MoveEntity(float motionX, float motionY, float motionZ)
        {
            IEntity entity = _entity;
            if (entity.IsInCobweb)
            {
                // A cobweb slows the move to a crawl and stops the motion.
                motionX *= 0.25f;
                motionY *= 0.05f;
                motionZ *= 0.25f;
                entity.Motion = Vector3.zero;
            }

            float wantedX = motionX;
            float wantedY = motionY;
            float wantedZ = motionZ;
            AABB box = entity.BoundingBox.Copy();

            // A sneaking entity on the ground does not walk off an edge: the move is cut back until
            // there is ground under the box at its end.
            if (entity.IsGrounded && entity.IsSneaking && entity.Map != null)
            {
                while (motionX != 0f && Colliding(entity, box.GetOffsetBoundingBox(motionX, -1f, 0f)).Count == 0)
                {
                    motionX = StepTowardsZero(motionX);
                    wantedX = motionX;
                }
                while (motionZ != 0f && Colliding(entity, box.GetOffsetBoundingBox(0f, -1f, motionZ)).Count == 0)
                {
                    motionZ = StepTowardsZero(motionZ);
                    wantedZ = motionZ;
                }
                while (motionX != 0f && motionZ != 0f && Colliding(entity, box.GetOffsetBoundingBox(motionX, -1f, motionZ)).Count == 0)
                {
                    motionX = StepTowardsZero(motionX);
                    motionZ = StepTowardsZero(motionZ);
                    wantedX = motionX;
                    wantedZ = motionZ;
                }
            }

            AABB moved = Collide(entity, box, ref motionX, ref motionY, ref motionZ);

            // Blocked sideways while on the ground (or landing): try the same move from the step
            // height and keep it when it goes further.
            bool mayStep = entity.IsGrounded || (wantedY != motionY && wantedY < 0f);
            if (entity.StepHeight > 0f && mayStep && (wantedX != motionX || wantedZ != motionZ) && entity.Map != null)
            {
                float stepX = wantedX, stepY = entity.StepHeight, stepZ = wantedZ;
                AABB stepped = Collide(entity, box, ref stepX, ref stepY, ref stepZ);
                // Back down onto whatever is under the stepped box.
                float down = -stepY;
                List<AABB> below = Colliding(entity, stepped.AddCoord(0f, down, 0f));
                for (int i = 0; i < below.Count; i++)
                    down = OffsetY(below[i], stepped, down);
                stepped = stepped.GetOffsetBoundingBox(0f, down, 0f);
                stepY += down;

                if (stepX * stepX + stepZ * stepZ > motionX * motionX + motionZ * motionZ)
                {
                    motionX = stepX;
                    motionY = stepY;
                    motionZ = stepZ;
                    moved = stepped;
                }
            }

            bool wasGrounded = entity.IsGrounded;
            entity.IsCollidedHorizontally = wantedX != motionX || wantedZ != motionZ;
            entity.IsCollidedVertically = wantedY != motionY;
            entity.IsGrounded = wantedY != motionY && wantedY < 0f;
            entity.CalculateFallDistance(motionY);

            Vector3 motion = entity.Motion;
            if (wantedX != motionX)
                motion.x = 0f;
            if (wantedY != motionY)
                motion.y = 0f;
            if (wantedZ != motionZ)
                motion.z = 0f;
            entity.Motion = motion;

            // The position is the bottom centre of the box.
            entity.SetPositionAndBounds(new Vector3((moved.MinX + moved.MaxX) * 0.5f, moved.MinY, (moved.MinZ + moved.MaxZ) * 0.5f));
            NextPosition = entity.Position;
            Obj.Transform.Position = entity.Position;

            if (!wasGrounded && entity.IsGrounded)
                OnGrounded();
        }

        protected void OnGrounded()
        {
            Action handler = Grounded;
            if (handler != null)
                handler();
        }

        /// <summary>
        /// Colour of one effect in the mix; effects without their own colour stay neutral grey.
        /// </summary>
        protected static Color StatusEffectColor(pStatusEffectType type)
        {
            switch (type)
            {
                case pStatusEffectType.HUNGER:
                    return new Color32(88, 118, 83, 255);
                case pStatusEffectType.REGENERATION:
                    return new Color32(205, 92, 171, 255);
                case pStatusEffectType.DAMAGE_RESISTANCE:
                    return new Color32(153, 69, 58, 255);
                case pStatusEffectType.FIRE_RESISTANCE:
                    return new Color32(228, 154, 58, 255);
                case pStatusEffectType.POISON:
                    return new Color32(78, 147, 49, 255);
                case pStatusEffectType.ABSORPTION:
                    return new Color32(37, 82, 165, 255);
                case pStatusEffectType.NAUSEA:
                    return new Color32(85, 29, 74, 255);
                case pStatusEffectType.MOVEMENT_SPEED:
                    return new Color32(124, 175, 198, 255);
                case pStatusEffectType.STRENGTH:
                    return new Color32(147, 36, 35, 255);
                case pStatusEffectType.INVISIBILITY:
                    return new Color32(127, 131, 146, 255);
                case pStatusEffectType.WEAKNESS:
                    return new Color32(72, 77, 72, 255);
                case pStatusEffectType.SLOWNESS:
                    return new Color32(90, 108, 129, 255);
                case pStatusEffectType.INSTANT_HEALTH:
                    return new Color32(248, 36, 35, 255);
                case pStatusEffectType.INSTANT_DAMAGE:
                    return new Color32(67, 10, 9, 255);
                case pStatusEffectType.JUMP_BOOST:
                    return new Color32(34, 255, 76, 255);
                case pStatusEffectType.WATER_BREATHING:
                    return new Color32(46, 82, 153, 255);
                case pStatusEffectType.NIGHT_VISION:
                    return new Color32(31, 31, 161, 255);
                default:
                    return new Color32(128, 128, 128, 255);
            }
        }

        private static float StepTowardsZero(float value)
        {
            if (value < SneakEdgeStep && value >= -SneakEdgeStep)
                return 0f;
            return value > 0f ? value - SneakEdgeStep : value + SneakEdgeStep;
        }

        /// <summary>
        /// A copy of the map's boxes in the area: the map reuses its list on every call.
        /// </summary>
        private static List<AABB> Colliding(IEntity entity, AABB area)
        {
            if (entity.Map == null)
                return new List<AABB>();
            return new List<AABB>(entity.Map.GetCollidingBoundingBoxes(area));
        }

        /// <summary>
        /// Cuts the motion at the blocks in the way, vertical first, then x, then z, and returns the
        /// box at the end of the move.
        /// </summary>
        private static AABB Collide(IEntity entity, AABB box, ref float x, ref float y, ref float z)
        {
            List<AABB> boxes = Colliding(entity, box.AddCoord(x, y, z));

            for (int i = 0; i < boxes.Count; i++)
                y = OffsetY(boxes[i], box, y);
            box = box.GetOffsetBoundingBox(0f, y, 0f);

            for (int i = 0; i < boxes.Count; i++)
                x = OffsetX(boxes[i], box, x);
            box = box.GetOffsetBoundingBox(x, 0f, 0f);

            for (int i = 0; i < boxes.Count; i++)
                z = OffsetZ(boxes[i], box, z);
            return box.GetOffsetBoundingBox(0f, 0f, z);
        }

        private static float OffsetX(AABB block, AABB moving, float dx)
        {
            if (moving.MaxY <= block.MinY || moving.MinY >= block.MaxY || moving.MaxZ <= block.MinZ || moving.MinZ >= block.MaxZ)
                return dx;
            if (dx > 0f && moving.MaxX <= block.MinX)
                return Math.Min(dx, block.MinX - moving.MaxX);
            if (dx < 0f && moving.MinX >= block.MaxX)
                return Math.Max(dx, block.MaxX - moving.MinX);
            return dx;
        }

        private static float OffsetY(AABB block, AABB moving, float dy)
        {
            if (moving.MaxX <= block.MinX || moving.MinX >= block.MaxX || moving.MaxZ <= block.MinZ || moving.MinZ >= block.MaxZ)
                return dy;
            if (dy > 0f && moving.MaxY <= block.MinY)
                return Math.Min(dy, block.MinY - moving.MaxY);
            if (dy < 0f && moving.MinY >= block.MaxY)
                return Math.Max(dy, block.MaxY - moving.MinY);
            return dy;
        }

        private static float OffsetZ(AABB block, AABB moving, float dz)
        {
            if (moving.MaxX <= block.MinX || moving.MinX >= block.MaxX || moving.MaxY <= block.MinY || moving.MinY >= block.MaxY)
                return dz;
            if (dz > 0f && moving.MaxZ <= block.MinZ)
                return Math.Min(dz, block.MinZ - moving.MaxZ);
            if (dz < 0f && moving.MinZ >= block.MaxZ)
                return Math.Max(dz, block.MaxZ - moving.MinZ);
            return dz;
        }
    }
}
