/*
 * Mob view that extends IMobEntityView with only StopAimingAnimation.
 */
using Uniject;

namespace Planet.View.Entity
{
    public interface ISkeletonMobView : IMobEntityView
    {
        void                    StopAimingAnimation();
    }
}
