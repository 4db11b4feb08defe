using System;
using Planet.Model.Tutorial;
using Uniject.Interface;

namespace Planet.Service.Tutorial
{
    /// <summary>
    /// The tutorial's goals in their fixed order and which one is current.
    /// </summary>
    public interface ITutorialService : IReleasable
    {
        /// <summary>
        /// The current goal was reached; true when it completed by itself.
        /// </summary>
        event Action<bool> CompleteGoal;

        /// <summary>
        /// The goals were reset; true when back at the first goal.
        /// </summary>
        event Action<bool> TutorialReset;

        event Action TutorialsCompleted;

        TutorialGoal CurrentGoal { get; }

        int CurrentTutorialGoalIndex { get; }

        int GoalsCount { get; }

        /// <summary>
        /// True while the last goal is current.
        /// </summary>
        bool IsTutorialComplete { get; }

        /// <summary>
        /// Moves to the next goal and returns it; on the last goal raises TutorialsCompleted and
        /// returns null.
        /// </summary>
        TutorialGoal NextGoal { get; }

        /// <summary>
        /// Listens to every goal again and makes the given goal current.
        /// </summary>
        void Reset(int taskToRestart);

        void Start();
    }
}
