/*
 * Modal window showing a name, message text and optional negative button label.
 */
using Uniject;
using Uniject.Interface;

namespace Planet.View.Shared.Windows.MessageWindow
{
	public interface IMessageWindowView : IModalView
	{
		void SetParameters(string windowName, string messageText, string negativeButton = null);
	}
}
