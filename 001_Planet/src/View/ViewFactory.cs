/*
 * Creates the main menu view and the account view by resolving their interfaces from the Ninject
 * kernel passed to the constructor. The kernel's bindings therefore decide which concrete class
 * each call returns.
 */
namespace Planet.View
{
    using AccountView;
    using MainMenu.MainMenuView;
    using Ninject;
    using Ninject.Activation;
    using Ninject.Parameters;
    using Ninject.Syntax;

    public class ViewFactory : IViewFactory
    {
        private readonly IKernel _kernel;

        public ViewFactory(IKernel kernel)
        {
            _kernel = kernel;
        }

        public virtual IMainMenuView CreateMainMenuView()
        {
            return _kernel.Get<IMainMenuView>();
        }

        public IAccountView CreateAccountView()
        {
            return _kernel.Get<IAccountView>();
        }
    }
}
