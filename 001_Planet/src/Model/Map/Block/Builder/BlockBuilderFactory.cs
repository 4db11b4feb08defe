/*
 * Hands out block builders resolved from a Ninject kernel, with one creation method per block
 * shape. Each method asks the kernel for a specific builder interface and returns it typed as the
 * common IBlockBuilder, so callers choose the geometry by which method they call and then use
 * every builder the same way. The factory keeps no state besides the kernel. Whether a call yields
 * a fresh builder or a shared one is decided by the kernel's bindings.
 */
using Ninject;
using Planet.Model.Map.Block;

namespace Planet.Model.Map.Block.Builder
{
    public class BlockBuilderFactory : IBlockBuilderFactory
    {
        /// <summary>
        /// Container used for every lookup; each Create method resolves through it at call time
        /// instead of caching a builder.
        /// </summary>
        private readonly IKernel _kernel;

        public BlockBuilderFactory(IKernel kernel)
        {
            _kernel = kernel;
        }

        public IBlockBuilder CreateSimpleBlockBuilder()
        {
            // The plain cube builder is resolved by the base interface itself, while every other
            // method requests a derived builder interface.
            return _kernel.Get<IBlockBuilder>();
        }

        public IBlockBuilder CreateDoorBlockBuilder()
        {
            // Ninject throws an ActivationException when no binding exists for the requested
            // interface, so each method depends on a matching registration.
            return _kernel.Get<IDoorBuilder>();
        }

        public IBlockBuilder CreateBrewingStandBlockBuilder()
        {
            return _kernel.Get<IBrewingStandBuilder>();
        }

        public IBlockBuilder CreateLogBlockBuilder()
        {
            return _kernel.Get<ILogBuilder>();
        }

        public IBlockBuilder CreateTrapBlockBuilder()
        {
            return _kernel.Get<ITrapDoorBuilder>();
        }

        public IBlockBuilder CreateCrossBuilder()
        {
            return _kernel.Get<ICrossBuilder>();
        }

        public IBlockBuilder CreateFenceGateBuilder()
        {
            return _kernel.Get<IFenceGateBuilder>();
        }

        public IBlockBuilder CreateTorchBuilder()
        {
            return _kernel.Get<ITorchBuilder>();
        }

        public IBlockBuilder CreateFenceBuilder()
        {
            return _kernel.Get<IFenceBuilder>();
        }

        public IBlockBuilder CreateCobbleStoneWallBuilder()
        {
            return _kernel.Get<ICobbleStoneWallBuilder>();
        }

        public IBlockBuilder CreateCrossPaneBuilder()
        {
            return _kernel.Get<ICrossPaneBuilder>();
        }

        public IBlockBuilder CreateFlowingBuilder()
        {
            return _kernel.Get<IFlowingBuilder>();
        }

        public IBlockBuilder CreateAsymmetricBuilder()
        {
            return _kernel.Get<IAsymmetricBlockBuilder>();
        }

        public IBlockBuilder CreateSnowPlateBuilder()
        {
            return _kernel.Get<ISnowPlateBuilder>();
        }

        public IBlockBuilder CreateGridBuilder()
        {
            return _kernel.Get<IGridBuilder>();
        }

        public IBlockBuilder CreateDirectionalBlockBuilder()
        {
            return _kernel.Get<IDirectionalBlockBuilder>();
        }

        public IBlockBuilder CreateStairsBlockBuilder()
        {
            return _kernel.Get<IStairsBuilder>();
        }

        public IBlockBuilder CreateCactusBuilder()
        {
            return _kernel.Get<ICactusBuilder>();
        }

        public IBlockBuilder CreateStemBuilder()
        {
            return _kernel.Get<IStemBuilder>();
        }

        public IBlockBuilder CreateCauldronBuilder()
        {
            return _kernel.Get<ICauldronBuilder>();
        }

        public IBlockBuilder CreateVinesBuilder()
        {
            return _kernel.Get<IVinesBuilder>();
        }

        public IBlockBuilder CreateHayBaleBlockBuilder()
        {
            return _kernel.Get<IHayBaleBlockBuilder>();
        }
    }
}
