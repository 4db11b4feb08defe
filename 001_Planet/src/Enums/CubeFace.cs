/*
 * Six cube faces as indices 0 to 5; CubeFaceMask bits follow this order.
 */
namespace Planet.Enums
{
	public enum CubeFace
	{
		Front,
		Back,
		Right,
		Left,
		Top,
		Bottom
	}
}
