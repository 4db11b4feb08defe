/*
 * Tracks the player through a fixed, ordered list of tutorial goals and advances through them by
 * index. Reset wires each goal's Completed event so that it raises CompleteGoal. The constructor
 * does not do this wiring, so Reset must run before goal completions are reported. NextGoal moves
 * the index forward and raises TutorialsCompleted once the last goal is reached. Release detaches
 * and destroys every goal and empties the list, and nothing refills it afterward.
 */
using System;
using System.Collections.Generic;

using Planet.Controller;
using Planet.Controller.Entity;
using Planet.Enums;
using Planet.Model.Map;
using Planet.Model.Map.Block;
using Planet.Model.Tutorial;
using Planet.Service.Network;
using Planet.Service.UserInput;

using Uniject.Interface;

namespace Planet.Service.Tutorial
{
    public class TutorialService : ITutorialService
    {
        #region Public events

        public event Action<bool> TutorialReset;

        public event Action<bool> CompleteGoal;

        /// <summary>
        /// Sets only the index; it neither subscribes the goals nor raises TutorialReset.
        /// </summary>
        public void Start()
        {
            CurrentTutorialGoalIndex = 0;
        }

        #endregion

        #region Private fields

        private readonly List<TutorialGoal> _tutorialGoals = new List<TutorialGoal>();
        #endregion

        #region Constructors

        public TutorialService(IUserInputService userInputService,
                               IProcessEventService processEventService,
                               IProcessActionService processActionService,
                               IPlayerController playerController,
                               IMap map,
                               IBlockSet blockSet,
                               IDelayedStartLauncher delayedStartLauncher,
                               IThreadController threadController)
        {
            // The order of these Add calls is the goal order. Ten goals give indexes 0 to 9, and
            // FinishTutorialGoal at index 9 is what IsTutorialComplete tests for.
            _tutorialGoals.Add(new MovementTutorialGoal(playerController));
            _tutorialGoals.Add(new LookTutorialGoal(userInputService));
            _tutorialGoals.Add(new JumpTutorialGoal(userInputService, delayedStartLauncher));

            _tutorialGoals.Add(new PickupTutorialGoal(processEventService, playerController, ItemId.Log, 4));
            _tutorialGoals.Add(new CraftTutorialGoal(processEventService, LangResources.Tutorial.Craft1, playerController, threadController, ItemId.WoodenPlank, 16));

            _tutorialGoals.Add(new CraftTutorialGoal(processEventService, LangResources.Tutorial.Craft2, playerController, threadController, ItemId.Stick, 8));
            _tutorialGoals.Add(new CraftTutorialGoal(processEventService, LangResources.Tutorial.Craft3, playerController, threadController, ItemId.Workbench, 1));
            _tutorialGoals.Add(new PutBlockTutorialGoal(processActionService, blockSet, ItemId.Workbench));
            _tutorialGoals.Add(new CraftTutorialGoal(processEventService, LangResources.Tutorial.Craft4, playerController, threadController, ItemId.WoodenLadder, 1));

            _tutorialGoals.Add(new FinishTutorialGoal(playerController, map));
        }

        public void Reset(int taskToRestart)
        {
            // Removing OnCompleted before adding it again leaves exactly one handler per goal,
            // however many times Reset is called. Unsubscribe runs on every goal, including those
            // before taskToRestart.
            for (var i = 0; i < _tutorialGoals.Count; i++)
            {
                _tutorialGoals[i].Completed -= OnCompleted;
                _tutorialGoals[i].Unsubscribe();
            }
            for (var i = 0; i < _tutorialGoals.Count; i++)
            {
                _tutorialGoals[i].Completed += OnCompleted;
            }
            // taskToRestart is not range-checked; a value outside 0 to GoalsCount - 1 makes
            // CurrentGoal throw ArgumentOutOfRangeException.
            CurrentTutorialGoalIndex = taskToRestart;
            // Passes true only when restarting from the very first goal. For example, Reset(3)
            // reports false.
            OnTutorialReset(taskToRestart == 0);
        }
        #endregion


        #region Private members

        private void OnTutorialReset(bool resetToFirstGoal)
        {
            var handler = TutorialReset;
            if (handler != null)
            {
                handler(resetToFirstGoal);
            }
        }
        private void OnCompleted(bool autoComplete)
        {
            var handler = CompleteGoal;
            if (handler != null)
            {
                handler(autoComplete);
            }
        }
        #endregion
        #region ITutorialService properties and methods

        public TutorialGoal CurrentGoal
        {
            // After Release, the list is empty and the index is 0, so this getter throws.
            get { return _tutorialGoals[CurrentTutorialGoalIndex]; }
        }

        public TutorialGoal NextGoal
        {
            get
            {
                // Reading NextGoal changes state. At index 9 it raises TutorialsCompleted and
                // returns null without moving. From index 8 it moves to 9 and returns the finish
                // goal. Each read therefore advances by one.
                if (IsTutorialComplete)
                {
                    OnTutorialsCompleted();
                    return null;
                }
                return ++CurrentTutorialGoalIndex < _tutorialGoals.Count ? _tutorialGoals[CurrentTutorialGoalIndex] : null;
            }
        }

        public event Action TutorialsCompleted;

        public bool IsTutorialComplete
        {
            // With an empty list this compares the index to -1, so after Release it is false.
            get { return CurrentTutorialGoalIndex == _tutorialGoals.Count - 1; }
        }

        public int CurrentTutorialGoalIndex { get; private set; }

        public int GoalsCount
        {
            get { return _tutorialGoals.Count; }
        }

        private void OnTutorialsCompleted() 
        {
            var handler = TutorialsCompleted;
            if (handler != null)
            {
                handler();
            }
        }
        #endregion
        #region IReleasable

        /// <summary>
        /// Returns null rather than a list of further releasables, and resets the index so a later
        /// Start or Reset begins at 0.
        /// </summary>
        public IList<IReleasable> Release()
        {
            for (var i = 0; i < _tutorialGoals.Count; i++)
            {
                _tutorialGoals[i].Completed -= OnCompleted;
                _tutorialGoals[i].Destroy();
            }
            _tutorialGoals.Clear();
            CurrentTutorialGoalIndex = 0;
            return null;
        }

        #endregion
    }
}
