using System;
using Planet.Enums;

namespace Planet.Model.Tutorial
{
    /// <summary>
    /// One step of the tutorial. Activate starts listening for what the step asks of the player;
    /// when that happens the goal stops listening and raises Completed once.
    /// </summary>
    public abstract class TutorialGoal
    {
        protected TutorialGoal(TutorialGoalType type, string description)
        {
            Type = type;
            Description = description;
        }

        /// <summary>
        /// True when the goal completed by itself rather than through the player.
        /// </summary>
        public event Action<bool> Completed;

        public string Description { get; private set; }

        public bool IsCompleted { get; private set; }

        public TutorialGoalType Type { get; private set; }

        public void Activate()
        {
            Unsubscribe();
            IsCompleted = false;
            Subscribe();
        }

        /// <summary>
        /// Stops listening and forgets the goal's subscribers.
        /// </summary>
        public virtual void Destroy()
        {
            Unsubscribe();
            Completed = null;
        }

        public abstract void Unsubscribe();

        protected void Complete(bool autoComplete = false)
        {
            if (IsCompleted)
            {
                return;
            }

            IsCompleted = true;
            Unsubscribe();

            var handler = Completed;
            if (handler != null) handler(autoComplete);
        }

        protected abstract void Subscribe();
    }
}
