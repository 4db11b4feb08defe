/*
 * Holds a brewing stand's state: five item slots, a brewing process and a fuel level, all filled
 * from a pBlockEntity message by Initialize. The base Initialize checks the message type and sets
 * the chunk and block positions first. The slots are then rebuilt one by one, with a slot update
 * event after each. When the message has an inventory, the process and fuel fields are copied
 * last; otherwise they are left unchanged.
 */
namespace Planet.Model.Entity.TileEntity
{
    using System;
    using Enums;
    using Map.Item;
    using Network.Protobuf.Elements;
    using protocol;

    /// <summary>
    /// Класс описывающий модель Алхимической стойки.
    /// </summary>
    public class BrewingTileEntity : TileEntity, IBrewingTileEntity
    {
        /// <summary>
        /// Размер инвентаря Алхимической стойки.
        /// </summary>
        public const int BrewingSize = 5;
        
        private readonly IItemStackFactory _itemStackFactory;
        /// <summary>
        /// Slots start as null, and after Initialize null also marks a slot that was air in the
        /// message.
        /// </summary>
        private readonly ItemStack[] _brewingContents = new ItemStack[BrewingSize];

        /// <summary>
        /// Процесс варки.
        /// </summary>
        public FurnaceProcess BrewingProcess { get; protected set; }

        /// <summary>
        /// Уровень топлива.
        /// </summary>
        public float FuelBurningProcess { get; protected set; }

        /// <summary>
        /// Проверка на горение топлива.
        /// </summary>
        public bool IsBurningActive { get; protected set; }

        /// <summary>
        /// Конструктор.
        /// <param name="itemStackFactory"> Фабрика для создания ItemStack. </param>
        /// </summary>
        public BrewingTileEntity(IItemStackFactory itemStackFactory)
        {
            _itemStackFactory = itemStackFactory;
            // Initialize updates this object in place. Until a message carries a process, it keeps
            // its defaults: inactive, with all times zero.
            BrewingProcess = new FurnaceProcess();
        }

        /// <summary>
        /// Тип Entity.
        /// </summary>
        public override TileEntityType Type
        {
            get
            {
                return TileEntityType.Brewing;
            }
        }

        /// <summary>
        /// Индексатор.
        /// <param name="i"> Номер слота. </param>
        /// </summary>
        public override ItemStack this[int i]
        {
            get
            {
                return _brewingContents[i];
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
                // The loop is bound by the message list's length rather than BrewingSize, so each
                // slot index is simply the entry's list position.
                for (var i = 0; i < itemStacks.Count; i++)
                {
                    // Air entries clear the slot. Any other entry becomes a new stack through the
                    // factory, with its size cast to byte.
                    if (itemStacks[i].item.type != (int)BlockIdEnum.Air)
                    {
                        _brewingContents[i] = _itemStackFactory.CreateItemStack(
                            itemStacks[i].item.type,
                            (byte) itemStacks[i].size,
                            itemStacks[i].item.metadata);
                    }
                    else 
                    {
                        _brewingContents[i] = null;
                    }

                    // Raised after the slot is written, so a handler that reads this[i] sees the
                    // new stack or null.
                    OnNotifyUpdateTileEntity(i);
                }

                // Without a process in the message, BrewingProcess keeps its previous values.
                if (blockEntity.brewing_stand.brewing_process != null)
                {
                    BrewingProcess.Initialize(
                        blockEntity.brewing_stand.brewing_process.is_active,
                        blockEntity.brewing_stand.brewing_process.start_time,
                        blockEntity.brewing_stand.brewing_process.end_time);
                }

                FuelBurningProcess = blockEntity.brewing_stand.fuelLevel;
                // Burning counts as active for any positive fuel level; zero or less gives false.
                IsBurningActive = blockEntity.brewing_stand.fuelLevel > 0;
            }
        }
    }
}
