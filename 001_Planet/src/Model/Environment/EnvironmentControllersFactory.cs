namespace Planet.Model.Environment
{
    using Controller.Environment;
    using Ninject;
    using Tools;

    /// <summary>
    /// Класс-фабрика.
    /// </summary>
    public class EnvironmentControllersFactory : IEnvironmentControllersFactory
    {
        private readonly IKernel _kernel;

        /// <summary>
        /// Конструктор.
        /// <param name="kernel"> Контейнер внедрения зависимостей. </param>
        /// </summary>
        public EnvironmentControllersFactory(IKernel kernel)
        {
            _kernel = kernel;
        }

        /// <summary>
        /// Создание контроллера облаков.
        /// </summary>
        public ICloudsController CreateCloudsController()
        {
            // Each call asks the kernel again, so the binding scope decides whether the same
            // instance comes back.
            return _kernel.Get<ICloudsController>();
        }

        /// <summary>
        /// Создание контроллера Солнца.
        /// </summary>
        public ISunController CreateSunController()
        {
            return _kernel.Get<ISunController>();
        }

        /// <summary>
        /// Создание контроллера звёзд.
        /// </summary>
        public IStarsController CreateStarsController()
        {
            return _kernel.Get<IStarsController>();
        }

        /// <summary>
        /// Создание контроллера Луны.
        /// </summary>
        public IMoonController CreateMoonController()
        {
            return _kernel.Get<IMoonController>();
        }

        /// <summary>
        /// Создание контроллера камеры в окружении.
        /// </summary>
        public ISkyCameraController CreateSkyCameraController()
        {
            return _kernel.Get<ISkyCameraController>();
        }

        /// <summary>
        /// Создание контроллера погоды.
        /// </summary>
        public IWeatherController CreateWeatherController()
        {
            // Transient bindings give a new controller on every call, so callers should keep the
            // instance they get.
            return _kernel.Get<IWeatherController>();
        }
    }
}
