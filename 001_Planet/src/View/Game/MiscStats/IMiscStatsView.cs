/*
 * Declares a widget view that exposes the transform holding its items as an ITransform.
 */
using Planet.View.Game.HUD;
using Uniject;

namespace Planet.View.Game.MiscStats
{
	interface IMiscStatsView : IWidgetView
	{
		ITransform ItemsTransform { get; }
	}
}
