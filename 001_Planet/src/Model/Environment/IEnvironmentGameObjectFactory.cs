/*
 * Supplies cloud game objects built from an int size and float density, and star game objects.
 */
using Planet.View.Environment;

namespace Planet.Model.Environment
{
	public interface IEnvironmentGameObjectFactory
	{
		ICloudGameObject GetCloud (int cloudSize, float density);

		IStarGameObject GetStar ();
	}
}
