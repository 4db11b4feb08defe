/*
 * Holds a chest's contents as 27 item slots, rebuilt from a pBlockEntity message by Initialize.
 * This happens after the base class has checked the message type and set the positions. Slots are
 * refilled in index order, and each one is followed by a slot update event.
 */
namespace Planet.Model.Entity.TileEntity
{
    using System;
    using Enums;
    using Map.Item;
    using Network.Protobuf.Elements;
    using protocol;

    /// <summary>
    /// Класс описывающий модель Сундука.
    /// </summary>
    public class ChestTileEntity : TileEntity, IChestTileEntity
    {
        /// <summary>
        /// Размер инвентаря.
        /// </summary>
        public const int ChestSize = 27;

        private readonly IItemStackFactory _itemStackFactory;
        /// <summary>
        /// Read through the indexer at indices 0 to 26; a null entry is an empty slot.
        /// </summary>
        private readonly ItemStack[] _chestContents = new ItemStack[ChestSize];
        
        /// <summary>
        /// Конструктор.
        /// <param name="itemStackFactory"> Фабрика для создания ItemStack. </param>
        /// </summary>
        public ChestTileEntity(IItemStackFactory itemStackFactory)
        {
            _itemStackFactory = itemStackFactory;
        }

        /// <summary>
        /// Индексатор.
        /// <param name="index"> Номер индекса. </param>
        /// </summary>
        public override ItemStack this[int index]
        {
            get
            {
                return _chestContents[index];
            }
        }

        /// <summary>
        /// Тип Entity.
        /// </summary>
        public override TileEntityType Type
        {
            get
            {
                return TileEntityType.Chest;
            }
        }

        /// <summary>
        /// Инициализация.
        /// <param name="blockEntity"> Utinet-объект. </param>
        /// </summary>
        public override void Initialize(pBlockEntity blockEntity)
        {
            base.Initialize(blockEntity);

            if (blockEntity.inventory != null)
            {
                var itemStacks = blockEntity.inventory.item_stacks;
                // Walks exactly ChestSize entries, so the message list must hold at least 27
                // items; any entries past that are ignored.
                for (var i = 0; i < ChestSize; i++)
                {
                    // Air marks an empty slot and stores null. Any other entry is rebuilt through
                    // the factory, with its size cast to byte.
                    if (itemStacks[i].item.type != (int)BlockIdEnum.Air)
                    {
                        _chestContents[i] = _itemStackFactory.CreateItemStack(
                            itemStacks[i].item.type,
                            (byte) itemStacks[i].size,
                            itemStacks[i].item.metadata);
                    }
                    else 
                    {
                        _chestContents[i] = null;
                    }

                    // Fired for every slot, empty or not, once its new value is stored.
                    OnNotifyUpdateTileEntity(i);
                }
            }
        }
    }
}
