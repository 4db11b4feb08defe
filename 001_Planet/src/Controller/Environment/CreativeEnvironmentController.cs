/*
 * Environment controller that honours the DisableNight option. When the option is set, sun, stars
 * and moon are hidden and the sunlight service is disabled; otherwise they are shown and sunlight
 * runs. UpdateSettings applies a runtime change of the option, and Enable applies it after the
 * base class has created the sub-controllers.
 */
using System;
using Ninject;
using Planet.Model.Environment;
using Planet.Model.Map;
using Planet.Model.Options;
using Planet.Service.Environment;
using Planet.Service.Map;
using Planet.Tools;
using Planet.Tools.Map;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.Controller.Environment
{
    public class CreativeEnvironmentController : EnvironmentController
    {
        public CreativeEnvironmentController([Resource("Prefabs/Environment/Sky", ScenePath = "ActiveGameObject", Name = "Sky", DontCreateDuplicates = true)] TestableGameObject obj,
            ISunLightService sunLightService,
            ILightCalculationService lightCalculationService,
            IEnvironmentControllersFactory environmentControllersFactory,
            IOptions options,
            IRender render,
            ITimeController timeController,
            IMap map)
            : base(obj, sunLightService, lightCalculationService, environmentControllersFactory, options, render, timeController, map)
        {
        }

        public override void UpdateSettings()
        {
            base.UpdateSettings();
            // Compares against the snapshot kept by the base class, so this block runs only when
            // the option changed since the last Enable or update.
            if (IsDisableNight!= Options.DisableNight)
            {
                MoonController.SetActive(!Options.DisableNight);
                StarsController.SetActive(!Options.DisableNight);
                SunController.SetActive(!Options.DisableNight);
                if (Options.DisableNight)
                {
                    SunLightService.Disable();
                }
                else
                {
                    SunLightService.Enable();
                }
                // Recomputes light intensity and sky colours for the new sunlight state, then
                // notifies light listeners.
                SunLightServiceLightLevelChanged();
                // The snapshot is updated last, so the next call compares against the state just
                // applied.
                IsDisableNight = Options.DisableNight;
            }
        }

        public override void Enable(ITransform headTransform, ITransform cameraTransform)
        {
            // The base call must run first because it creates the sun, stars and moon controllers
            // used below.
            base.Enable(headTransform, cameraTransform);            
            SunController.SetActive(!Options.DisableNight);
            StarsController.SetActive(!Options.DisableNight);
            MoonController.SetActive(!Options.DisableNight);
            if(!Options.DisableNight)
            {
                SunLightService.Enable();
            }
        }
    }
}
