using System;
using Object = UnityEngine.Object;

namespace AnimationOrTween
{
    /// <summary>
    /// Reverse and Forward are -1 and 1, and Toggle is 0, the default value.
    /// </summary>
    public enum Direction
    {
        Reverse = -1,
        Toggle = 0,
        Forward = 1,
    }
    public enum EnableCondition
    {
        DoNothing = 0,
        EnableThenPlay = 1,
        IgnoreDisabledState = 2,
    }

    /// <summary>
    /// This enum defines what should be done when a tween group's disable condition is met.
    /// </summary>
    public enum DisableCondition
    {
        /// <summary>
        /// The signs match Direction: -1 goes with reverse and 1 with forward.
        /// </summary>
        DisableAfterReverse = -1,
        DoNotDisable = 0,
        DisableAfterForward = 1,
    }
}
