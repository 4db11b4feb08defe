using Planet.View.Shared.StatusEffectItem;

namespace Planet.View.Game.Toolbox.StatusEffectsWindow.Components
{
    /// <summary>
    /// A row of the status effects window: the effect's icon, name and time left.
    /// </summary>
    public interface IStatusEffectsListItem : IStatusEffectItemBase
    {
    }
}
