using System;
using UnityEngine;

namespace Planet.Tools
{
    /// <summary>
    /// Receives the events that the hand and body animations raise at their key frames (the engine
    /// calls these methods by name) and passes them on as C# events.
    /// </summary>
    public class AnimationEventHandler : MonoBehaviour
    {
        public event Action HitTargetBlock;

        public event Action Eat;

        public event Action BowStepOne;

        public event Action BowStepTwo;

        public void OnHitTargetBlock()
        {
            Action handler = HitTargetBlock;
            if (handler != null)
            {
                handler();
            }
        }

        public void OnEat()
        {
            Action handler = Eat;
            if (handler != null)
            {
                handler();
            }
        }

        public void OnBowStepOne()
        {
            Action handler = BowStepOne;
            if (handler != null)
            {
                handler();
            }
        }

        public void OnBowStepTwo()
        {
            Action handler = BowStepTwo;
            if (handler != null)
            {
                handler();
            }
        }
    }
}
