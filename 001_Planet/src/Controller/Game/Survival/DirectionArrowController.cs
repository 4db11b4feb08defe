/*
 * Wraps a direction arrow view, tying it to the player's body transform when the controller is
 * built and passing rotation and target-refresh calls through unchanged.
 */
using Planet.Controller.Entity;
using Planet.Controller.Game.Survival;
using Planet.View.Game.Survival;
using UnityEngine;
using Uniject.Interface;

namespace Planet.Controller.Game.Survival
{

    public class DirectionArrowController : ViewController, IDirectionArrowController
	{
		private readonly IDirectionArrowView _view;

		public DirectionArrowController(
            IDirectionArrowView view,
            IPlayerController playerController) : base(view)
		{
			_view = view;
			// The body is handed over only here; if the player's body is replaced later, this
			// class does not pass it to the view again.
			_view.SetPlayerTransform(playerController.Body);
		}

		public void SetInitialRotate(Vector3 rotation)
		{
			_view.SetRotation(rotation);
		}

		public void UpdateTarget()
		{
			_view.UpdateTarget();
		}
	}
}
