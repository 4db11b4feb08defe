/*
 * Sky controller for the tutorial: it enables the environment as the base class does, then
 * switches off the sun, stars and moon and turns off night.
 */
using Planet.Model.Environment;
using Planet.Model.Map;
using Planet.Model.Options;
using Planet.Service.Environment;
using Planet.Service.Map;
using Uniject;
using Uniject.Impl;

namespace Planet.Controller.Environment
{
    public class TutorialEnvironmentController : EnvironmentController
    {
        public TutorialEnvironmentController([Resource("Prefabs/Environment/Sky", ScenePath = "ActiveGameObject", Name = "Sky", DontCreateDuplicates = true)]TestableGameObject obj, ISunLightService sunLightService, ILightCalculationService lightCalculationService, IEnvironmentControllersFactory environmentControllersFactory, IOptions options, IRender render, ITimeController timeController, IMap map) : base(obj, sunLightService, lightCalculationService, environmentControllersFactory, options, render, timeController, map)
        {
        }

        public override void Enable(ITransform headTransform, ITransform cameraTransform)
        {
            // Runs first, so the calls below act on whatever state the base setup leaves.
            base.Enable(headTransform, cameraTransform);
            SunController.SetActive(false);
            StarsController.SetActive(false);
            MoonController.SetActive(false);
            IsDisableNight = true;
        }
    }
}
