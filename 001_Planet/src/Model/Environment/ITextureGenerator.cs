/*
 * Generates a jagged byte texture from a size and density, then renders that texture into mesh
 * data using a given atlas.
 */
using Planet.Model.Atlas;
using Planet.Model.Map;

namespace Planet.Model.Environment
{
	public interface ITextureGenerator
	{
		byte[][] GenerateTexture (int size, float density);

		IMeshData RenderTexture (byte[][] texture, IAtlas material);
	}
}
