/*
 * The base for every item. It holds the id, stack limit, durability, names, texture rectangle and
 * fuel time. Setters return the same instance so that definitions can be chained. SetTextureName
 * must come before RegisterTexture, and SetKeyName before UpdateLocalization; otherwise GetFace
 * returns an empty Rect and Name stays null. Virtual members supply neutral defaults for placing,
 * mining, damage and display transforms, which subclasses override. Two items are equal when their
 * ids match.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Entity;
using Planet.Model.Map.Block;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Map.Block.Data;
using Planet.Model.Map.Block.Material;
using Planet.Controller.Entity;
using Planet.Service.Map;
using Planet.Tools.Map;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Planet.Model.Map.Item
{
    public class Item
    {
        /// <summary>
        /// Stays the default Rect until RegisterTexture looks up TextureName in the atlas.
        /// </summary>
        private Rect _texture;

        protected bool IsPotionIngredient;

        protected string KeyName;

        /// <summary>
        /// Subclass constructors run after this one, so any limits they set, such as a tool's stack
        /// of 1, replace these defaults.
        /// </summary>
        protected Item(short id)
        {
            Id = id;
            IsBlock = false;
            MaxStackSize = 64;
            MaxDurability = 0;
        }

        public string TextureName { get; private set; }

        public short Id { get; protected set; }

        public byte MaxStackSize { get; protected set; }

        public short MaxDurability { get; protected set; }

        public bool IsBlock { get; protected set; }

        public string Name { get; protected set; }

        /// <summary>
        /// The base SubItemsCount is 1, so this is false unless a subclass reports several
        /// sub-items.
        /// </summary>
        public bool HasSubtypes
        {
            get { return SubItemsCount > 1; }
        }

        public bool DontAddToPalette { get; set; }

        public virtual BlockType BlockType
        {
            get { return BlockType.Flat; }
        }

        public int FuelTime { get; private set; }

        /// <summary>
        /// The setter is private to this class. A subclass that overrides the getter, as ItemStairs
        /// does, returns its own value whatever SetItemCategory stored.
        /// </summary>
        public virtual ItemCategory ItemCategory { get; private set; }

        public Item SetFuelTime(int fuelTime)
        {
            FuelTime = fuelTime;
            return this;
        }

        public virtual bool IsValidMetadata(short metadata)
        {
            return true;
        }

        public Item SetKeyName(string name)
        {
            KeyName = name;

            return this;
        }

        public Item SetTextureName(string textureName)
        {
            TextureName = textureName;
            return this;
        }

        public Item SetItemCategory(ItemCategory itemCategory)
        {
            ItemCategory = itemCategory;
            return this;
        }

        public virtual string GetName(short metaData)
        {
            return Name;
        }

        public Item SetDontAddToPalette(bool value = true)
        {
            DontAddToPalette = value;
            return this;
        }

        public Item SetNoRepair()
        {
            return this;
        }

        public virtual short BlockId
        {
            get { return Id; }
        }

        /// <summary>
        /// By default the item places nothing and returns false; block items override this to put a
        /// block at the position.
        /// </summary>
        public virtual bool Use(ItemStack itemStack, Block.Block blockInHand, CardinalDirections side, Vector3i hitPosition, Vector3i position,
                IMap map, IBlockDataFactory blockDataFactory, IPlayerController playerController, IBlocksProcessService blocksProcessService,
                IBlockSet blockSet)
        {
            return false;
        }

        public virtual float GetStrengthVsBlock(Block.Block block)
        {
            return 1f;
        }

        /// <summary>
        /// Both conditions must hold: items with no durability, such as the base default of 0, are
        /// never damageable, and neither is any item with subtypes, because a subtype uses the
        /// damage value as its variant.
        /// </summary>
        public bool IsDamageable
        {
            get { return MaxDurability > 0 && !HasSubtypes; }
        }

        public virtual int GetItemEnchantability()
        {
            return 0;
        }

        /// <summary>
        /// The metadata is ignored here, so every variant shares one texture rectangle.
        /// </summary>
        public virtual Rect GetFace(short metadata = 0)
        {
            return _texture;
        }

        public virtual bool IsIngredient(int metadata)
        {
            return IsPotionIngredient;
        }

        public virtual void RegisterTexture(IAtlasResources atlasResources)
        {
            _texture = atlasResources.GetBlockTextureRect(TextureName);
        }

        /// <summary>
        /// Every cube face gets the same rectangle from GetFace.
        /// </summary>
        public virtual Rect GetPreviewFace(CubeFace cubeFace, short metaData = 0)
        {
            return GetFace(metaData);
        }

        public virtual Vector3 DroppableItemScale
        {
            get { return new Vector3(0.5f, 0.5f, 0.5f); }
        }

        public virtual int GetDamageVsEntity(Entity.Entity entity)
        {
            return 1;
        }

        public virtual int SubItemsCount
        {
            get { return 1; }
        }

        public virtual Vector3 DefaultBuildToolOffset
        {
            get { return new Vector3(0f, -0.5f, 0f); }
        }

        public virtual Vector3 HandViewItemCorrectionPosition
        {
            get { return Vector3.zero; }
        }

        public virtual Vector3 HandViewItemCorrectionRotate
        {
            get { return new Vector3(0f, -100f, -15f); }
        }

        public virtual Vector3 HandViewItemCorrectionScale
        {
            get { return Vector3.one; }
        }

        public virtual Vector3 DroppableItemOffset
        {
            get { return new Vector3(0f, 0.9f, 0f); }
        }

        public virtual Vector3 DroppableItemCorrectionRotate
        {
            get { return Vector3.zero; }
        }

        public virtual Vector3 EnemyItemOffset
        {
            get { return Vector3.zero; }
        }

        public virtual Vector3 EnemyItemCorrectionRotate
        {
            get { return new Vector3(-90f, -180f, 0f); }
        }

        public virtual Vector3 EnemyItemScale
        {
            get { return Vector3.one; }
        }

        public virtual Vector3 ArmorWindowItemOffset
        {
            get { return Vector3.zero; }
        }

        public virtual Vector3 ArmorWindowItemCorrectionRotate
        {
            get { return new Vector3(-90f, 0f, 0f); }
        }

        public virtual Vector3 ArmorWindowItemCorrectionScale
        {
            get { return Vector3.one; }
        }

        public virtual IMeshData BuildTool(IItemBuilder itemBuilder, short metaData = 0)
        {
            // Combines the item's build offset with a fixed rotation of (0, -280, 210).
            return itemBuilder.BuildItem(this, DefaultBuildToolOffset, new Vector3(0f, -280f, 210f), metaData);
        }

        public virtual bool CanHarvestBlock(Block.Block block)
        {
            return false;
        }

        /// <summary>
        /// Compares the item id with the two water block ids, so it only works for items whose id
        /// matches a block id.
        /// </summary>
        public virtual bool IsWater()
        {
            return Id == BlockEnum.Water || Id == BlockEnum.WaterStationary;
        }

        public Item SetPotionIngredient(bool isIngredient = true)
        {
            IsPotionIngredient = isIngredient;
            return this;
        }

        public virtual void UpdateLocalization()
        {
            // Looks up KeyName in the "Items" section. GetName returns this value, so names are
            // null until this runs.
            Name = LangResources.Get(KeyName, "Items");
        }

        /// <summary>
        /// Only the id is compared, so instances of different subclasses with the same id are
        /// equal. GetHashCode also uses only the id, which keeps the two consistent for hashed
        /// collections.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            
            var item = obj as Item;
            
            return item != null && Id == item.Id;
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }
    }
}
