/*
 * Toolbox-window contract for armor. It raises ArmorChanged with a tool button, and lets callers
 * refresh the weapon and toggle the player renderer.
 */
namespace Planet.Controller.Game.Toolbox.ArmorWindow
{
    using System;
    using CraftWindow;
    using View.Shared.ToolButton;

    public interface IArmorWindowController : IToolboxWindowController
    {
        event Action<IToolButton> ArmorChanged;

        void UpdateWeapon();

        void EnablePlayerRenderer(bool state);
    }
}
