/*
 * Tool button with an extra icon that can be shown, hidden or given a sprite.
 */
namespace Planet.View.Shared.ToolButton
{
	public interface IIconToolButton : IToolButton
	{
		void HideIcon();
		void SetIconSprite(string sprite);
		void ShowIcon();
	}
}
