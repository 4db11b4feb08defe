/*
 * Drop-down item over ChatButtonType values that can toggle a notification.
 */
using Planet.Enums.View;

namespace Planet.View.Shared.DropDown.DropDownItem
{
	public interface IChatButtonTypeDropDownItem : IDropDownItem<ChatButtonType>
	{
		void ShowNotification(bool state);
	}
}
