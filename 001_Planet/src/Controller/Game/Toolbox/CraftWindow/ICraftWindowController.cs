/*
 * Toolbox-window contract for crafting, opened for a recipe type and reporting whether a workbench
 * is open.
 */
namespace Planet.Controller.Game.Toolbox.CraftWindow
{
    using Enums;

    public interface ICraftWindowController : IToolboxWindowController
    {
        void Show(CraftRecipeType craftRecipeType);

        /// <summary>
        /// enableCraftButton defaults to false when omitted.
        /// </summary>
        void UpdateView(bool enableCraftButton = false);

        bool WorkbenchIsOpen { get; }
    }
}
