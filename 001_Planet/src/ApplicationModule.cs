using System;
using Ninject;
using Ninject.Activation;
using Ninject.Modules;
using Planet.Controller;
using Planet.Controller.Account;
using Planet.Controller.Game;
using Planet.Model.Options;
using Planet.Service.LicenseVerification;
using Planet.Service.Options;

namespace Planet
{
    /// <summary>
    /// The composition root: binds every interface the program resolves to the project's class
    /// for it. Services and the screens around the game live as long as the program; the parts of
    /// a game live as long as that game, since each new game process controller starts a new game
    /// scope; what factories and pools make is new each time.
    /// </summary>
    public class ApplicationModule : NinjectModule
    {
        private object _game = new object();
        private string _mode = "creative";

        public override void Load()
        {
            Bind<ILicenseVerification>().To<DummyLicenseVerification>().InSingletonScope();
            Bind<IOptions>().ToMethod(ctx => ctx.Kernel.Get<IOptionsService>().Options);
            // The account screen and the main menu outlive each game, which reaches back to them.
            BindSingle<AccountController>(typeof(IAccountController));
            BindSingle<MainMenuController>(typeof(IMainMenuController));

            BindGame<CreativeGameProcessController>("creative");
            BindGame<SurvivalGameProcessController>("survival");
            BindGame<TutorialGameProcessController>("tutorial");

            // <generated>
            // </generated>
        }

        /// <summary>
        /// The scope of the game being played.
        /// </summary>
        private object Game(IContext context)
        {
            return _game;
        }

        /// <summary>
        /// A game of that mode, made by name; each one starts a new game scope.
        /// </summary>
        private void BindGame<T>(string mode) where T : IGameProcessController
        {
            Bind<IGameProcessController>().ToMethod(ctx =>
            {
                _game = new object();
                _mode = mode;
                return ctx.Kernel.Get<T>();
            }).Named(mode);
        }

        /// <summary>
        /// One instance of the class for the program, whichever of its interfaces asks.
        /// </summary>
        private void BindSingle<T>(params Type[] interfaces)
        {
            Bind<T>().ToSelf().InSingletonScope();
            foreach (var service in interfaces)
            {
                Bind(service).ToMethod(ctx => ctx.Kernel.Get<T>());
            }
        }

        /// <summary>
        /// One instance of the class for each game, whichever of its interfaces asks.
        /// </summary>
        private void BindPerGame<T>(params Type[] interfaces)
        {
            Bind<T>().ToSelf().InScope(Game);
            foreach (var service in interfaces)
            {
                Bind(service).ToMethod(ctx => ctx.Kernel.Get<T>());
            }
        }

        /// <summary>
        /// A part that each game mode has its own class for: by name, or for the mode being played.
        /// </summary>
        private void BindByMode<T>(Type creative, Type survival, Type tutorial)
        {
            Type[] classes = { creative, survival, tutorial };
            string[] modes = { "creative", "survival", "tutorial" };
            for (int i = 0; i < modes.Length; i++)
            {
                if (classes[i] != null)
                {
                    Type type = classes[i];
                    Bind<T>().ToMethod(ctx => (T) ctx.Kernel.Get(type)).Named(modes[i]);
                }
            }
            Bind<T>().ToMethod(ctx => ctx.Kernel.Get<T>(_mode));
        }
    }
}
