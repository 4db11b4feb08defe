/*
 * Declares the status effects window view: transforms and panel widths for positive and negative
 * items, the item list, and an update that takes a list of status effects.
 */
using System.Collections.Generic;
using Planet.Model.StatusEffects;
using Planet.View.Game.Toolbox.StatusEffectsWindow.Components;
using Uniject;

namespace Planet.View.Game.Toolbox.StatusEffectsWindow
{
    public interface IStatusEffectsWindowView : IToolboxViewBase
    {
        ITransform PositiveItems { get; }
        ITransform NegativeItems { get; }
        List<IStatusEffectsListItem> Items { get; }
        float NegativePanelWidth { get; }
        float PositivePanelWidth { get; }
        void UpdateStatusEffects(List<StatusEffect> list);
    }
}
