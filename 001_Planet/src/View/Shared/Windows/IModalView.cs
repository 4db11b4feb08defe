/*
 * Offsettable, interactable view whose position can be read and set.
 */
using Uniject;
using Uniject.Interface;
using UnityEngine;

namespace Planet.View.Shared.Windows
{
	public interface IModalView : IOffsettableView, IInteractableView
	{
		Vector3 Position { get; set; }
	}
}
