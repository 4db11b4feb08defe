/*
 * Declares a widget view that exposes the transform holding its items, typed as the concrete
 * UnityTransform.
 */
using Planet.View.Game.HUD;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Game.HUD.StatusEffects
{
	public interface IStatusEffectsView: IWidgetView
	{
        UnityTransform ItemsTransform { get; }
    }
}
