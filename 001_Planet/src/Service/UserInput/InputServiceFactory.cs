/*
 * Resolves keyboard input services from the Ninject kernel on demand. Each call returns whatever
 * the kernel's IKeyboardInputService binding yields, whether a fresh instance or a shared one.
 */
using Ninject;

namespace Planet.Service.UserInput
{
    /// <inheritdoc />
    /// <summary>
    /// Create input services.
    /// </summary>
    internal class InputServiceFactory : IInputServiceFactory
    {
        #region Public members
        private readonly IKernel _kernel;

        public InputServiceFactory(IKernel kernel)
        {
            _kernel = kernel;
        }

        /// <inheritdoc />
        public IKeyboardInputService CreateKeyboardInputService()
        {
            return _kernel.Get<IKeyboardInputService>();
        }
        #endregion
    }
}
