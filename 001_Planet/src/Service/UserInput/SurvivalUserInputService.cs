/*
 * In survival mode, registration takes the "survival" controller from the touch controller factory
 * and calls the base Subscribe. No fly events are wired, and the base unregister is kept.
 */
using Planet.Controller;
using Planet.Model.Options;

using Uniject;

namespace Planet.Service.UserInput
{
    public class SurvivalUserInputService : UserInputService, ISurvivalUserInputService
    {
        private ISurvivalTouchInputController _touchInputController;

        public SurvivalUserInputService(IInputServiceFactory inputServiceFactory,
                                        IOptions options,
                                        ITimeController timeController,
                                        IGenericFactory<ITouchInputController> touchInputControllerFactory)
            : base(inputServiceFactory, options, timeController, touchInputControllerFactory)
        {}

        /// <summary>
        /// Returns null until RegisterTouchInputController has run.
        /// </summary>
        protected override ITouchInputController TouchInputController
        {
            get { return _touchInputController; }
        }

        public override void RegisterTouchInputController()
        {
            // Throws InvalidCastException if the factory's "survival" result does not implement
            // ISurvivalTouchInputController.
            _touchInputController = (ISurvivalTouchInputController)TouchInputControllerFactory.Create("survival");
            Subscribe();
        }
    }
}
