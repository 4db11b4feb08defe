/*
 * Declares a releasable weather controller that takes a protocol weather state, can be activated,
 * and exposes WeatherChanged carrying a pWeatherState.
 */
using System;
using protocol;
using Uniject.Interface;

namespace Planet.Controller.Environment
{
  public interface IWeatherController : IReleasable
  {
    event Action<pWeatherState> WeatherChanged;

    void ToggleWeatherState(pWeatherState weatherState);

    void SetActive(bool state);
  }
}
