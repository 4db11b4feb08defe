/*
 * Maps cardinal directions to their opposite or to a quarter-turn neighbour, and maps a Y rotation
 * in radians to the nearest horizontal direction.
 */
namespace Planet.Enums
{
	public static class CardinalDirectionsExtensions
	{
		public static CardinalDirections Inverse (this CardinalDirections dir)
		{
			switch (dir) {
			case CardinalDirections.Bottom:
				return CardinalDirections.Top;
			case CardinalDirections.Top:
				return CardinalDirections.Bottom;
			case CardinalDirections.North:
				return CardinalDirections.South;
			case CardinalDirections.South:
				return CardinalDirections.North;
			case CardinalDirections.West:
				return CardinalDirections.East;
			case CardinalDirections.East:
				return CardinalDirections.West;
			}

			// Any value without an opposite, such as None, falls through to None.
			return CardinalDirections.None;
		}

		/// <summary>
		/// Steps one quarter turn around the compass, North to East to South to West to North; Top,
		/// Bottom and None have no perpendicular and give None.
		/// </summary>
		public static CardinalDirections Perpendicular (this CardinalDirections dir)
		{
			switch (dir) {
			case CardinalDirections.North:
				return CardinalDirections.East;
			case CardinalDirections.South:
				return CardinalDirections.West;
			case CardinalDirections.West:
				return CardinalDirections.North;
			case CardinalDirections.East:
				return CardinalDirections.South;
			}

			return CardinalDirections.None;
		}

		/// <summary>
		/// Splits the circle into four 90-degree sectors centred on each direction, with bounds
		/// near pi/4, 3pi/4, 5pi/4 and 7pi/4; for example 1.6 is below 2.355 and gives East.
		/// Negative values and values from 5.495 upward both give North.
		/// </summary>
		public static CardinalDirections GetCardinalDirectionByRotation(this float rotY)
		{
			if (rotY < 0.785f)
				return CardinalDirections.North;
			if (rotY < 2.355f)
				return CardinalDirections.East;
			if (rotY < 3.925f)
				return CardinalDirections.South;
			if (rotY < 5.495f)
				return CardinalDirections.West;
			return CardinalDirections.North;
		}
	}
}
