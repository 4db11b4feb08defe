/*
 * Passes each damage indicator request, with the player's position and facing plus the enemy's
 * position, straight to the injected view, and returns that view from Release for disposal.
 */
using Planet.View.Game.Survival;
using UnityEngine;
using Uniject.Interface;
using Planet.Controller.Game.Survival;
using System.Collections.Generic;

namespace Planet.Controller.Game.Survival
{
    public class DamageSpriteController : IDamageSpriteController
	{
		private readonly IDamageSpriteView _damageSpriteView;

        public DamageSpriteController(IDamageSpriteView damageSpriteView)
		{
			_damageSpriteView = damageSpriteView;
		}

		public void Show(Vector3 playerPos, float playerDir, Vector3 enemyPos)
		{
			_damageSpriteView.Show(playerPos, playerDir, enemyPos);
		}

		/// <summary>
		/// Builds a new one-item list on every call; the field is never cleared, so repeated calls
		/// return the same view again.
		/// </summary>
		public IList<IReleasable> Release()
		{
			var views = new List<IReleasable>();
			views.Add(_damageSpriteView);
			return views;
		}
	}
}
