/*
 * Creates mesh data with an optional vertex count defaulting to zero, and is resized by an
 * unsigned maximum chunk count.
 */
namespace Planet.Model.Map
{
	public interface IMeshDataFactory
	{
		IMeshData Create (int vertexCount = 0);

		void Resize (uint maxChunkCount);
	}
}
