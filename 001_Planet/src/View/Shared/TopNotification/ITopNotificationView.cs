/*
 * Internal contract for a top notification that shows text, reports whether it is showing, and
 * raises Complete.
 */
using System;
using Uniject;
using Uniject.Interface;

namespace Planet.View.Shared.TopNotification
{
	internal interface ITopNotificationView : IOffsettableView, IInteractableView
	{
		event Action Complete;

		bool IsShowingNotification { get; }
		void ShowNotification(string text, bool nguiFont = true);
	}
}
