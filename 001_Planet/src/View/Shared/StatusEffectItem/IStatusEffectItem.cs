/*
 * Status effect item that also has a width and can start blinking.
 */
namespace Planet.View.Shared.StatusEffectItem
{
	public interface IStatusEffectItem : IStatusEffectItemBase
	{
		int Width { get; }

		void StartBlinking();
	}
}
