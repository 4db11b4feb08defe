/*
 * Contract exposing a Transform and a Camera.
 */
using UnityEngine;

namespace Planet.View.UIRootInheritor
{
	public interface IUIRootInheritor
	{
		Transform Transform { get; }
		Camera Camera { get; }
	}
}
