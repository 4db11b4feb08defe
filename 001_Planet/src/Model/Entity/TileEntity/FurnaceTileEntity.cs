/*
 * Holds a furnace's state. Its three slots can be reached through the indexer or as Source (0),
 * Fuel (1) and Result (2). Two separate processes track the item being smelted and the fuel
 * burning. Initialize checks the message type through the base class, rebuilds the slots with a
 * slot update event for each, and then updates both processes. The process updates run even when
 * the message has no inventory, unlike the slot loop.
 */
namespace Planet.Model.Entity.TileEntity
{
    using System;
    using Enums;
    using Map.Item;
    using Network.Protobuf.Elements;
    using protocol;

    /// <summary>
    /// Класс описывающий модель Печки.
    /// </summary>
    public class FurnaceTileEntity : TileEntity, IFurnaceTileEntity
    {
        /// <summary>
        /// Размер инвентаря Печки.
        /// </summary>
        public const int FurnaceSize = 3;

        private readonly IItemStackFactory _itemStackFactory;
        /// <summary>
        /// Backing store shared by the indexer and the Source, Fuel and Result properties, so a
        /// write through one is seen by the others.
        /// </summary>
        private readonly ItemStack[] _furnaceContents = new ItemStack[FurnaceSize];

        /// <summary>
        /// Конструктор.
        /// <param name="itemStackFactory"> Фабрика для создания ItemStack. </param>
        /// </summary>
        public FurnaceTileEntity(IItemStackFactory itemStackFactory)
        {
            _itemStackFactory = itemStackFactory;
            ItemBurningProcess = new FurnaceProcess();
            // Both processes exist from construction and are later updated in place, so references
            // taken before Initialize still reflect its changes.
            FuelBurningProcess = new FurnaceProcess();
        }

        /// <summary>
        /// Индексатор.
        /// <param name="index"> Номер слота. </param>
        /// </summary>
        public override ItemStack this[int index]
        {
            get
            {
                return _furnaceContents[index];
            }
        }

        /// <summary>
        /// Топливо.
        /// </summary>
        public ItemStack Fuel
        {
            get
            {
                return _furnaceContents[1];
            }

            set
            {
                _furnaceContents[1] = value;
            }
        }

        /// <summary>
        /// Процесс горения топлива.
        /// </summary>
        public FurnaceProcess FuelBurningProcess { get; private set; }

        /// <summary>
        /// Процесс горения предмета.
        /// </summary>
        public FurnaceProcess ItemBurningProcess { get; private set; }

        /// <summary>
        /// Результат.
        /// </summary>
        public ItemStack Result
        {
            get
            {
                return _furnaceContents[2];
            }

            set
            {
                _furnaceContents[2] = value;
            }
        }

        /// <summary>
        /// Переплавляемый предмет.
        /// </summary>
        public ItemStack Source
        {
            get
            {
                return _furnaceContents[0];
            }

            set
            {
                _furnaceContents[0] = value;
            }
        }

        /// <summary>
        /// Тип Entity.
        /// </summary>
        public override TileEntityType Type
        {
            get
            {
                return TileEntityType.Furnace;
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
                // Walks the list from the last entry down, so update events arrive for the highest
                // slot first. With three entries the order is Result (2), Fuel (1), Source (0).
                for (var i = itemStacks.Count - 1; i >= 0; i--)
                {
                    // Air clears the slot to null. Any other entry is rebuilt through the factory,
                    // with its size cast to byte.
                    if (itemStacks[i].item.type != (int)BlockIdEnum.Air)
                    {
                        _furnaceContents[i] = _itemStackFactory.CreateItemStack(
                            itemStacks[i].item.type,
                            (byte) itemStacks[i].size,
                            itemStacks[i].item.metadata);
                    }
                    else 
                    {
                        _furnaceContents[i] = null;
                    }

                    // Raised after the slot is stored, so a handler reading the slot sees its new
                    // value.
                    OnNotifyUpdateTileEntity(i);
                }
            }

            // A missing process leaves the previous ItemBurningProcess values unchanged. A present
            // one also sets FullProcessTime to end minus start; for example, start 1000 and end
            // 4000 give 3000.
            if (blockEntity.furnace.item_burning_process != null)
            {
                ItemBurningProcess.Initialize(
                    blockEntity.furnace.item_burning_process.is_active,
                    blockEntity.furnace.item_burning_process.start_time,
                    blockEntity.furnace.item_burning_process.end_time);
            }

            // Same rule for the fuel process, which is read independently of the item process.
            if (blockEntity.furnace.fuel_burning_process != null)
            {
                FuelBurningProcess.Initialize(
                    blockEntity.furnace.fuel_burning_process.is_active,
                    blockEntity.furnace.fuel_burning_process.start_time,
                    blockEntity.furnace.fuel_burning_process.end_time);
            }
        }
    }
}
