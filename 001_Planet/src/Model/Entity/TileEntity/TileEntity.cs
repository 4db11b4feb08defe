namespace Planet.Model.Entity.TileEntity
{
    using System;
    using Enums;
    using Map.Item;
    using Network.Protobuf.Elements;
    using protocol;
    using Tools.Map;

    /// <summary>
    /// Абстрактный класс описывающий модель Entity с TileEntity.
    /// </summary>
    public abstract class TileEntity : ITileEntity
    {
        public event Action<int> NotifyUpdateTileEntity;

        /// <summary>
        ///  Позиция блока по индексу.
        /// </summary>
        public Vector3i BlockPosition { get; private set; }
        
        /// <summary>
        /// Позиция Чанка.
        /// </summary>
        public Vector2i ChunkPosition { get; private set; }

        /// <summary>
        /// Индексатор.
        /// <param name="index"> Номер индекса. </param>
        /// </summary>
        public abstract ItemStack this[int index] { get; }

        /// <summary>
        /// Тип Entity.
        /// </summary>
        public abstract TileEntityType Type { get; }

        /// <summary>
        /// Инициализация.
        /// <param name="blockEntity"> Utinet-объект. </param>
        /// </summary>
        public virtual void Initialize(pBlockEntity blockEntity)
        {
            // Throws when the server type does not match this subclass, and again for any unmapped
            // type, before any position is set.
            if (GetTileEntityType(blockEntity.type) != Type)
            {
                throw new Exception("Incorrect type of block entity for parsing by Furnace");
            }

            ChunkPosition = new Vector2i(blockEntity.chunk_position.x, blockEntity.chunk_position.z);
            // The block index is expanded into a Vector3i position local to the chunk given by
            // ChunkPosition.
            BlockPosition = TDLBlockParser.ExtractPosition(blockEntity.block_index);
        }

        /// <summary>
        /// Метод вызывает обновление TileEntity.
        /// <param name="slot"> Номер слота. </param>
        /// </summary>
        protected void OnNotifyUpdateTileEntity(int slot)
        {
            // Copies the delegate first so that an unsubscribe between the null check and the call
            // cannot cause a null reference.
            Action<int> action = NotifyUpdateTileEntity;

            if (action != null)
            {
                action(slot);
            }
        }

        private TileEntityType GetTileEntityType(pBlockEntityType type)
        {
            switch (type)
            {
                case pBlockEntityType.CHEST:
                    return TileEntityType.Chest;
                
                case pBlockEntityType.FURNACE:
                    return TileEntityType.Furnace;
                
                case pBlockEntityType.BREWING_STAND:
                    return TileEntityType.Brewing;
                
                default:
                    // Only chest, furnace and brewing stand types are supported; any other type
                    // throws here.
                    throw new ArgumentOutOfRangeException("type");
            }
        }
    }
}
