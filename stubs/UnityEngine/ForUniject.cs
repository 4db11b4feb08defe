// Stand-in for the game engine (Unity): the scene's root list, which the injection stand-in (stubs/Uniject) walks for scene paths.
using System.Linq;

namespace UnityEngine
{
    public static partial class EngineLoop
    {
        /// <summary>Stand-in only: the scene's root objects in order, inactive ones included.</summary>
        public static GameObject[] GetRootGameObjects() => GameObject.Roots.Where(g => g != null).ToArray();
    }
}
