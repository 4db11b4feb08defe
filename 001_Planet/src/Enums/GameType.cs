/*
 * Lowercase string constants naming the survival, creative and tutorial game modes.
 */
namespace Planet.Enums
{
	public class GameType
	{
		public const string Survival = "survival";
		public const string Creative = "creative";
		public const string Tutorial = "tutorial";
	}
}
