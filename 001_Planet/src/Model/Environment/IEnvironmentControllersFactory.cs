/*
 * Creates the controllers for the sky environment: clouds, sun, stars, moon, sky camera and
 * weather, with one method per controller type.
 */
using Planet.Controller.Environment;
using Planet.Tools;

namespace Planet.Model.Environment
{
	public interface IEnvironmentControllersFactory
	{
		ICloudsController CreateCloudsController ();

		ISunController CreateSunController ();

		IStarsController CreateStarsController ();

		IMoonController CreateMoonController ();

		ISkyCameraController CreateSkyCameraController ();

		IWeatherController CreateWeatherController ();
	}
}
