/*
 * Toolbox-window contract that refreshes its view from a list of status effects passed by the
 * caller.
 */
namespace Planet.Controller.Game.Toolbox.StatusEffectWindow
{
    using System.Collections.Generic;
    using CraftWindow;
    using Model.StatusEffects;

    public interface IStatusEffectsWindowController : IToolboxWindowController
    {
        void UpdateStatusEffects(List<StatusEffect> statusEffectsList);
    }
}
