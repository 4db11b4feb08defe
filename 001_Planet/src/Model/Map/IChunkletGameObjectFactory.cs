/*
 * Creates the game object for a chunklet and can be resized by an int radius.
 */
using Planet.View.Map;

namespace Planet.Model.Map
{
	public interface IChunkletGameObjectFactory
	{
		IChunkletGameObject CreateChunkletGameObject (IChunklet chunklet);

		void Resize (int radius);
	}
}
