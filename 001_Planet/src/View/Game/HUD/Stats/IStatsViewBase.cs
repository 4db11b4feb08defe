/*
 * Declares the shared stats view contract: a read-only sprite, widget and current value, plus
 * scale and value setters.
 */
using Planet.View.Game.HUD;
using UnityEngine;

namespace Planet.View.Game.HUD.Stats
{
	public interface IStatsViewBase : IView
	{
        UISprite FirstSprite { get; }
		UIWidget Widget { get; }
		int CurrentValue { get; }
        void SetScale(int freeSize);
        void SetValue(int val);
    }
}
