/*
 * Drop-down item that can be switched to a light background color.
 */
namespace Planet.View.Shared.DropDown.DropDownItem
{
	public interface IColorDropDownItem<T> : IDropDownItem<T>
	{
		void SetLightBackgroundColor(bool isLight);
	}
}
