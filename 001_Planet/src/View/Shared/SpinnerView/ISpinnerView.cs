/*
 * Offsettable, interactable spinner set with a title, wait seconds and optional cancel text.
 */
using Uniject;
using Uniject.Interface;

namespace Planet.View.Shared.SpinnerView
{
	public interface ISpinnerView : IOffsettableView, IInteractableView
	{
		void SetParameters(string title, long waitSeconds, string cancelButtonText = null);
	}
}
