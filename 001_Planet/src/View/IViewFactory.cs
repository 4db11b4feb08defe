using Planet.View.AccountView;
using Planet.View.MainMenu.MainMenuView;

namespace Planet.View
{
    /// <summary>
    /// Makes the views that are created on demand rather than injected.
    /// </summary>
    public interface IViewFactory
    {
        IMainMenuView CreateMainMenuView();
        IAccountView CreateAccountView();
    }
}
