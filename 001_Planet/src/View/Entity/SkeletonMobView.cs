/*
 * Shows a skeleton whose aiming pose is an Animator bool that stays set until cleared; any mob
 * animation other than AIMING clears it before the base plays that animation.
 */
using Planet.Model.Entity;
using Planet.Model.Options;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Entity
{
    /// <summary>
    /// Skeleton view; its aim pose lasts until it is stopped.
    /// </summary>
    public class SkeletonMobView : MobEntityView, ISkeletonMobView
    {
        public SkeletonMobView([Resource("Prefabs/Entity/Skeleton",
                               Name = "Skeleton", ScenePath = "Entities/Mobs")] TestableGameObject obj,
                ISkeletonMob skeletonMapEntity, ISetupProtocolSettings protocolSettings, IUnityEventService eventService)
            : base(obj, skeletonMapEntity, protocolSettings, eventService)
        {
        }

        public void StopAimingAnimation()
        {
            // SetBool is skipped while the Animator is inactive or disabled, so stopping the aim
            // on a hidden skeleton does nothing.
            if (Animator.isActiveAndEnabled)
                Animator.SetBool("IsAiming", false);
        }

        protected override void PlayMobAnimation(protocol.pMobAnimation animation)
        {
            // Any other animation ends the aim.
            if (animation != protocol.pMobAnimation.AIMING)
                StopAimingAnimation();
            // The base still plays every animation, AIMING included, after the aim flag is
            // handled.
            base.PlayMobAnimation(animation);
        }
    }
}
