/*
 * Projectile view that adds PlayParticle and an int delay before removal, read through
 * GetDelayTimeToRemove.
 */
namespace Planet.View.Entity
{
    public interface IThrowableEntityView : IProjectileEntityView
    {
        void                    PlayParticle();
        int                     GetDelayTimeToRemove();
    }
}
