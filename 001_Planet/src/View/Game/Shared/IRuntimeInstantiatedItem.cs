using Uniject;
using Uniject.Interface;

namespace Planet.View.Game.Shared
{
    /// <summary>
    /// A part made at run time from a prefab (list rows, icons, effects), released with its scene
    /// object.
    /// </summary>
    public interface IRuntimeInstantiatedItem : ITestableComponent, IReleasable
    {
    }
}
