/*
 * In creative mode, registration obtains the "creative" touch controller, routes its FlyDown to
 * OnFlyDown, applies the saved Options.IsFlying, and then calls Subscribe. Unregistering reverses
 * those steps and sets fly mode off before the base cleanup.
 */
using Planet.Controller;
using Planet.Model.Options;

using Uniject;

namespace Planet.Service.UserInput
{
    public class CreativeUserInputService : UserInputService, ICreativeUserInputService
    {
        private ICreativeTouchInputController _touchInputController;

        public CreativeUserInputService(IInputServiceFactory inputServiceFactory,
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
            // Throws InvalidCastException if the factory's "creative" result does not implement
            // ICreativeTouchInputController.
            _touchInputController = (ICreativeTouchInputController)TouchInputControllerFactory.Create("creative");
            _touchInputController.FlyDown += OnFlyDown;
            _touchInputController.SetFlyMode(Options.IsFlying);
            Subscribe();
        }

        public override void UnregisterTouchInputController()
        {
            _touchInputController.FlyDown -= OnFlyDown;
            // Clears the view's fly flag so the next registration starts from Options.IsFlying
            // rather than a leftover state.
            _touchInputController.SetFlyMode(false);
            base.UnregisterTouchInputController();
        }

    }
}
