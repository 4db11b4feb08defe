namespace Planet.Model.Entity.TileEntity
{
    using System;
    using Ninject;
    using protocol;

    /// <summary>
    /// Класс-фабрика для создания модели TileEntity.
    /// </summary>
    public class TileEntityFactory : ITileEntityFactory
    {
        private readonly IKernel _kernel;

        /// <summary>
        /// Конструктор.
        /// <param name="kernel"> Контейнер внедрения зависимостей. </param>
        /// </summary>
        public TileEntityFactory(IKernel kernel)
        {
            _kernel = kernel;
        }

        /// <summary>
        /// Создание модели TileEntity по типу.
        /// <param name="type"> тип TileEntity. </param>
        /// </summary>
        public ITileEntity CreateTileEntity(pBlockEntityType type)
        {
            // Each case must resolve through a Ninject binding for its interface, or Get throws at
            // runtime.
            switch (type)
            {
                case pBlockEntityType.CHEST:
                    return _kernel.Get<IChestTileEntity>();

                case pBlockEntityType.FURNACE:
                    return _kernel.Get<IFurnaceTileEntity>();
                
                case pBlockEntityType.BREWING_STAND:
                    return _kernel.Get<IBrewingTileEntity>();

                default:
                    // Block entity types that have no model fail here rather than returning null.
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
