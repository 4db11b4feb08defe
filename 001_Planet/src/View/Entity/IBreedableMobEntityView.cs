/*
 * Internal contract that exposes only whether a mob view is a baby. It inherits no other
 * interface.
 */
namespace Planet.View.Entity
{
    internal interface IBreedableMobEntityView
    {
        bool IsBaby { get; }
    }
}
