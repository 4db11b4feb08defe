/*
 * Defines the base behaviour that subclasses share for a block type. Physical properties are set
 * through chained Set* calls after construction. The class also holds placement and break rules,
 * size, offset and collision geometry, face visibility for meshing, and texture and name lookup.
 * Most geometry methods come in pairs: the overload taking a map and position forwards to the
 * metadata-only one, so a subclass can override whichever level it needs. Setup has an order:
 * InitBuilder before Build or BuildTool, SetTextureName before RegisterTexture, and SetKeyName
 * before UpdateLocalization, since each later call reads what the earlier one stored. Per-position
 * state such as metadata and light is passed in as BlockData.
 */
namespace Planet.Model.Map.Block
{
    using System;
    using System.Collections.Generic;
    using Atlas;
    using Builder;
    using Enums;
    using Material;
    using Particles;
    using Service.Map;
    using Tools;
    using Tools.Map;
    using UnityEngine;

    public class Block
    {
        /// <summary>
        /// Bounds and shift for the random texture offset in GetCrashParticleFace; the arithmetic
        /// is traced there.
        /// </summary>
        protected const float MinParticleFaceOffset = 0f;
        protected const float MaxParticleFaceOffset = 0.04f;
        protected const float ParticleFaceAdjustFactor = 0.03f;

        /// <summary>
        /// Atlas rectangle filled by RegisterTexture from TextureName; until then GetFace returns
        /// the default Rect.
        /// </summary>
        private Rect _texture;

        /// <summary>
        /// Localization key stored by SetKeyName and read by UpdateLocalization to fill Name.
        /// </summary>
        private string _keyName;

        /// <summary>
        /// Added to the block size so the selection cursor is slightly larger than the block, e.g.
        /// a unit block gets a cursor of 1.05 on each axis.
        /// </summary>
        protected static readonly Vector3 DefaultCursorSize = new Vector3(0.05f, 0.05f, 0.05f);

        /// <summary>
        /// One generator shared by all blocks, used only for particle texture jitter here.
        /// </summary>
        protected static readonly System.Random Rnd = new System.Random();

        /// <summary>
        /// Derives the transparency flags from the material and starts every other property at the
        /// values for a solid, collidable full cube; subclasses or the Set* chain adjust them
        /// afterwards.
        /// </summary>
        public Block(byte id, BlockMaterial material)
        {
            Id           = id;

            Material     = material;
            IsTransparent = material.IsTransparent;
            // Liquids are translucent except the two lava ids, so water ids get the flag while
            // lava ids do not.
            IsTranslucent = material.IsLiquid && Id != (byte)BlockIdEnum.Lava && Id != (byte)BlockIdEnum.DynamicLava;
            IsTransparentTexture = material.IsTransparent;
            Slipperiness  = 0.6f;
            CanProvidePower = false;

            Collidable    = true;
            BlockContainer = false;
            IsCube = true;
            IsSolid       = true;

            IconLocalYScale = 1;

            // Opaque blocks stop light completely (15, the top of the 4-bit light range stored in
            // BlockData) and transparent ones stop none.
            LightOpacity = (byte)(IsTransparent ? 0 : 15);
        }

        #region Size

        protected virtual Vector3 DefaultSize
        {
            get { return Vector3.one; }
        }

        protected virtual Vector3 DefaultCenterOffset
        {
            get { return Vector3.zero; }
        }

        #endregion

        #region Data

        public bool IsTransparent { get; protected set; }

        public bool IsTransparentTexture { get; protected set; }

        public bool IsTranslucent { get; protected set; }

        protected IBlockBuilder BlockBuilder { get; set; }

        public Vector3[][] Vertices { get;  protected set; }

        public byte Id { get; private set; }

        protected string Name { get; private set; }

        protected string TextureName { get; private set; }

        public ItemCategory ItemCategory { get; private set; }

        public int FuelTime { get; private set; }

        public BlockMaterial Material { get; private set; }

        public byte LightOpacity { get; protected set; }

        public float BlockHardness { get; protected set; }

        public float BlockResistance { get; protected set; }

        public bool BlockContainer { get; protected set; }

        public float Slipperiness { get; set; }

        public bool Collidable { get; private set; }

        public bool CanProvidePower { get; protected set; }

        public bool IsCube { get; protected set; }

        public bool IsSolid { get; protected set; }

        public float IconLocalYScale { get; protected set; }

        public bool IsPartlyTransparent
        {
            get { return Id == (byte)BlockIdEnum.RedFlower; }
        }

        public bool IsStub
        {
            get { return Id == (byte)BlockIdEnum.Stub; }
        }

        /// <summary>
        /// Number of variants selectable through currentSubBlock; a value above 1 makes GetMetadata
        /// store the variant index instead of a direction-derived value.
        /// </summary>
        public virtual int SubBlocksCount { get { return 1; } }

        /// <summary>
        /// Creates the mesh builder and caches its vertex table; until this runs, Build returns
        /// false and BuildTool returns an empty mesh.
        /// </summary>
        public virtual void InitBuilder(IBlockBuilderFactory blockBuilderFactory)
        {
            BlockBuilder = blockBuilderFactory.CreateSimpleBlockBuilder();
            Vertices = BlockBuilder.Vertices;
        }

        public virtual Vector3 BaseBuildToolOffset { get { return new Vector3(0f, -0.3f, 0f); } }

        #endregion

        #region Init methods

        /// <summary>
        /// Stores three times the value and overwrites any earlier resistance, including the floor
        /// SetHardness applies, so order matters: SetResistance(1) then SetHardness(2) gives 10,
        /// while the reverse order gives 3.
        /// </summary>
        public Block SetResistance(float resistance)
        {
            BlockResistance = resistance * 3f;
            return this;
        }

        /// <summary>
        /// Raises resistance to at least five times the hardness but never lowers it; a hardness of
        /// -1 is the unbreakable marker read by IsBlockBreakable.
        /// </summary>
        public Block SetHardness(float hardness)
        {
            BlockHardness = hardness;
            if (BlockResistance < hardness * 5f)
            {
                BlockResistance = hardness * 5f;
            }
            return this;
        }

        /// <summary>
        /// The base class accepts every metadata value.
        /// </summary>
        public virtual bool IsValidMetadata(short metadata)
        {
            return true;
        }

        public Block SetFuelTime(int fuelTime)
        {
            FuelTime = fuelTime;
            return this;
        }

        /// <summary>
        /// With hardness -1, SetHardness compares against -5, which is below any non-negative
        /// resistance, so resistance is left as it was.
        /// </summary>
        public Block SetBlockUnbreakable()
        {
            SetHardness(-1f);
            return this;
        }

        public Block SetKeyName(string name)
        {
            _keyName = name;
            return this;
        }

        public Block SetTextureName(string textureName)
        {
            TextureName = textureName;
            return this;
        }

        public Block SetItemCategory(ItemCategory itemCategory)
        {
            ItemCategory = itemCategory;
            return this;
        }

        #endregion

        #region Events

        /// <summary>
        /// Returns the name stored by UpdateLocalization; it is null until that runs, and the base
        /// class ignores metaData.
        /// </summary>
        public virtual string GetName(byte metaData = 0)
        {
            return Name;
        }

        /// <summary>
        /// Can be block placed in specified position.
        /// Overridden in derived class when necessary.
        /// </summary>
        /// <returns>Can be block placed</returns>
        public virtual bool CanBePlaced(IMap map, CardinalDirections side, Vector3i hitPosition)
        {
            // The new block goes into the cell beside the clicked one, on the clicked side; the
            // clicked block itself is only checked for being a cross block or chest.
            var position = hitPosition + (Vector3i)side;
            Block blockOnPosition = map.GetBlock(position.X, position.Y, position.Z);
            BlockData hitBlockData = map.GetBlockData(hitPosition.X, hitPosition.Y, hitPosition.Z);
            // Blocks can't be built in the spawn chunk.
            var isSpawnChunk = map.GetChunk(Chunk.ToChunkPosition(position)).IsSpawnChunk;
            // Blocks can't be built against a chest.
            return ((blockOnPosition == null || blockOnPosition.Material.Replaceable) && !isSpawnChunk && !hitBlockData.IsCrossBlock && hitBlockData.Id != (byte)BlockIdEnum.Chest);
        }

        /// <summary>
        /// Occurs when block was activated (on click).
        /// </summary>
        /// <returns>Position of block for removing. If NULL is returned, block will be removed.</returns>
        public virtual Vector3i? OnBlockActivated(IMap map, IBlocksProcessService blocksProcessService, Vector3i position, BlockData blockData)
        {
            return null;
        }

        /// <summary>
        /// Occurs when neighbour block was changed.
        /// </summary>
        public virtual void OnNeighborBlockChange(IBlocksProcessService blockProcessService, IMap map, Vector3i position, Vector3i direction)
        {
        }

        /// <summary>
        /// Destroy block in current map at current position
        /// </summary>
        /// <param name="position"></param>
        /// <param name="particlesLight"></param>
        /// <param name="sendEvent"></param>
        public virtual void BreakBlock(IMap map, IBlocksProcessService blockProcessService, Vector3i position, float? particlesLight = null,
            bool sendEvent = true)
        {
            // Unbreakable blocks ignore the request; otherwise the service clears the cell and
            // sendEvent is passed on to it.
            if(IsBlockBreakable)
                blockProcessService.RemoveBlockData(position, sendEvent);
        }

        public virtual ParticleProperty GetParticleProperty(IMap map, Vector3i pos)
        {
            return null;
        }

        #endregion

        #region Transformation, size, offset

        /// <summary>
        /// Base blocks look the same from every direction, so faces are not remapped.
        /// </summary>
        public virtual CubeFace TransformFace(CubeFace localFace, CardinalDirections dir)
        {
            return localFace;
        }

        public virtual Vector3i GetAlphaCoords(CubeFace face)
        {
            // Transparent blocks report a zero vector; opaque ones return the unit vector of the
            // given face, indexed by the face's enum value into Vector3i.Directions.
            return IsTransparent ? Vector3i.Zero : Vector3i.Directions[(int)face];
        }

        public virtual Vector3 GetSize(byte metaData)
        {
            return Vector3.one;
        }

        /// <summary>
        /// Map-aware overloads here and below forward to the metadata-only ones, so a subclass that
        /// depends only on metadata overrides that one and world-aware callers still get its
        /// result.
        /// </summary>
        public virtual Vector3 GetSize(byte metaData, IMap map, Vector3i position)
        {
            return GetSize(metaData);
        }

        public virtual Vector3 GetCursorSize(byte metaData)
        {
            return GetSize(metaData) + DefaultCursorSize;
        }

        public virtual Vector3 GetCursorSize(byte metaData, IMap map, Vector3i position)
        {
            return GetCursorSize(metaData);
        }

        /// <summary>
        /// Half the size plus the cursor offset gives the box centre relative to the cell origin; a
        /// unit block with no offset yields (0.5, 0.5, 0.5).
        /// </summary>
        public virtual Vector3 GetCenterOffset(byte metaData, IMap map, Vector3i position)
        {
            return GetSize(metaData) / 2 + GetCursorOffset(metaData, map, position);
        }

        public virtual Vector3 GetOffset(byte metaData, Vector3i position)
        {
            return GetOffset(metaData);
        }

        public virtual Vector3 GetOffset(byte metaData)
        {
            return Vector3.zero;
        }

        public virtual Vector3 GetCollisionOffset(byte metaData, IMap map, Vector3i position)
        {
            return GetCollisionOffset(metaData);
        }

        /// <summary>
        /// Collision and cursor offsets default to the render offset, which is zero in the base
        /// class.
        /// </summary>
        public virtual Vector3 GetCollisionOffset(byte metaData)
        {
            return GetOffset(metaData);
        }

        public virtual Vector3 GetCursorOffset(byte metaData)
        {
            return GetOffset(metaData);
        }

        public virtual Vector3 GetCursorOffset(byte metaData, IMap map, Vector3i position)
        {
            return GetCursorOffset(metaData);
        }

        public virtual BlockMetadata GetMetadata(CardinalDirections direction, IMap map, Vector3i cursorPos, byte currentSubBlock)
        {
            // Multi-variant blocks encode the chosen variant directly; all others defer to the
            // direction-based overload, which in the base class returns default metadata.
            return SubBlocksCount > 1 ? new BlockMetadata(currentSubBlock) : GetMetadata(direction, map, cursorPos);
        }

        public virtual BlockMetadata GetMetadata(CardinalDirections direction, IMap map, Vector3i cursorPos)
        {
            return new BlockMetadata();
        }

        #endregion

        #region Rendering

        /// <summary>
        /// Delegates meshing to the builder; false means either there is no builder or the builder
        /// reported nothing built.
        /// </summary>
        public bool Build(Vector3i localPos, Vector3i worldPos, IMap map, IMeshData mesh, bool onlyLight, BlockData blockData, Block block)
        {
            return BlockBuilder != null && BlockBuilder.Build(localPos, worldPos, map, mesh, onlyLight, blockData, block);
        }

        public IMeshData BuildTool(byte metaData = 0)
        {
            return BlockBuilder != null ? BlockBuilder.BuildTool(this, metaData) : MeshData.Empty;
        }

        #endregion

        #region Item methods

        #region Droppable item

        public virtual Vector3 DroppableItemScale
        {
            get { return new Vector3(0.3f, 0.3f, 0.3f); }
        }

        #endregion

        #region Enemy item

        public virtual Vector3 EnemyItemOffset
        {
            get { return new Vector3(0, -0.5f, 0); }
        }

        public virtual Vector3 EnemyItemCorrectionRotate
        {
            get { return new Vector3(0, -45f, 0); }
        }

        public virtual Vector3 EnemyItemScale
        {
            get { return new Vector3(0.3f, 0.3f, 0.3f); }
        }
        #endregion

        public virtual Vector3 CorrectionPosition
        {
            get { return Vector3.zero; }
        }

        public virtual Vector3 CorrectionRotate
        {
            get { return new Vector3(0, -80f, 0); }
        }

        public virtual Vector3 CorrectionScale
        {
            get { return Vector3.one; }
        }

        public virtual Rect GetPreviewFace(CubeFace face, byte metaData = 0)
        {
            // Previews always use the texture the face shows when facing north.
            return GetFace(face, CardinalDirections.North, metaData);
        }

        public virtual Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0)
        {
            return _texture;
        }

        /// <summary>
        /// Looks the rectangle up by TextureName, so SetTextureName must be called first or the
        /// lookup uses a null name.
        /// </summary>
        public virtual void RegisterTexture(IAtlasResources atlasResources)
        {
            _texture = atlasResources.GetBlockTextureRect(TextureName);
        }

        /// <summary>
        /// Base blocks ignore the requested direction and always face north.
        /// </summary>
        public virtual CardinalDirections GetDirection(int direction, Vector3i position)
        {
            return GetDirection(direction);
        }

        public virtual CardinalDirections GetDirection(int direction)
        {
            return CardinalDirections.North;
        }


        public bool IsWater
        {
            get { return Id == (byte)BlockIdEnum.Water || Id == (byte) BlockIdEnum.DynamicWater; }
        }
        #endregion

        public virtual bool IsPlacedRelativePlayer()
        {
            return true;
        }

        /// <summary>
        /// A hardness approximately equal to -1 is the unbreakable marker set by
        /// SetBlockUnbreakable; the approximate comparison avoids exact float equality.
        /// </summary>
        public bool IsBlockBreakable
        {
            get { return !MathU.Approximately(BlockHardness, -1f); }
        }

        public virtual bool IsInteractive
        {
            get { return false; }
        }

        public virtual bool CanBeOpen
        {
            get { return false; }
        }


        /// <summary>
        /// Returns a mask with bit i set when the face toward Vector3i.Directions[i] should be
        /// drawn, and counts 4 vertices for each such face. Bits already set in initResult are kept
        /// and counted without a neighbour lookup. For example, a block with air only above and
        /// below gets exactly those two bits and a vertexCount of 8.
        /// </summary>
        public virtual byte GetVisibleFaces(BlockData blockData, Vector3i worldPos, IMap map, out int vertexCount, byte initResult = 0)
        {
            var result = initResult;
            var localPosition = Chunk.ToLocalPosition(worldPos);
            var chunkPosition = Chunk.ToChunkPosition(worldPos);
            var chunk = map.GetChunk(chunkPosition);
            vertexCount = 0;
            for (var i = 0; i < Vector3i.Directions.Length; i++)
            {
                var dir = (byte)(1 << i);
                if ((result & dir) == dir)
                {
                    vertexCount += 4;
                    continue;
                }
                BlockData neighbourBlockData;
                var neighbourLocalPos = localPosition + Vector3i.Directions[i];
                // Neighbours inside the same chunk are read straight from it; those across a chunk
                // border, or above and below the chunk height, go through the map.
                if (neighbourLocalPos.X >= 0 && neighbourLocalPos.X < Chunk.CHUNK_SIZE && neighbourLocalPos.Y >= 0 && neighbourLocalPos.Y < Chunk.SIZE_Y && neighbourLocalPos.Z >= 0 && neighbourLocalPos.Z < Chunk.CHUNK_SIZE)
                {
                    neighbourBlockData = chunk.GetBlockData(neighbourLocalPos.X, neighbourLocalPos.Y, neighbourLocalPos.Z);
                }
                else
                {
                    var neighbourPos = worldPos + Vector3i.Directions[i];
                    neighbourBlockData = map.GetBlockData(neighbourPos.X, neighbourPos.Y, neighbourPos.Z);
                }
                // A stub neighbour sets the high bit instead of the face bit, so that face stays
                // hidden while the mask still records the stub contact.
                if (neighbourBlockData.Id == (byte)BlockIdEnum.Stub)
                {
                    result |= 128; //setting mask for stubs;
                }
                else
                {
                    // A face shows against air, or against a neighbour with a transparent texture
                    // and a different id, so two adjacent blocks of the same transparent kind hide
                    // their shared faces.
                    if (neighbourBlockData.Id == (byte)BlockIdEnum.Air ||
                        neighbourBlockData.IsTransparentTexture && neighbourBlockData.Id != blockData.Id)
                    {
                        result |= dir;
                        vertexCount += 4;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Chainable like the other Set* methods; the flag is false until this is called.
        /// </summary>
        public Block SetDontAddToPalette(bool dontAdd = true)
        {
            DontAddToPalette = dontAdd;
            return this;
        }

        public bool DontAddToPalette { get; private set; }

        /// <summary>
        /// Adds the box only when it overlaps the entity box and the cell counts as an obstacle, so
        /// ladders, fluids, cross blocks, fire and portals never collide.
        /// </summary>
        public virtual void AddCollisionBoxesToList(IMap map, BlockData blockData, int x, int y, int z, AABB entityAABB,
            List<AABB> collisionList)
        {
            AABB blockBox = GetCollisionBoundingBox(blockData, x, y, z, map);
            if (blockBox != null && entityAABB.IntersectWith(blockBox) && blockData.IsObstacle)
            {
                collisionList.Add(blockBox);
            }
        }

        /// <summary>
        /// The box runs from the cell position plus the collision offset to that point plus the
        /// collision size; a unit block at (2, 3, 4) with no offset gives (2, 3, 4) to (3, 4, 5).
        /// Boxes come from AABB.AABBPool instead of direct allocation.
        /// </summary>
        public AABB GetCollisionBoundingBox(BlockData blockData, int x, int y, int z, IMap map)
        {
            var pos = new Vector3i(x, y, z);
            Vector3 offset = GetCollisionOffset(blockData.Metadata, map, pos);
            Vector3 size = GetCollisionSize(blockData.Metadata, map, pos) + offset;
            return AABB.AABBPool.GetAABB(x + offset.x, y + offset.y, z + offset.z, x + size.x, y + size.y, z + size.z);
        }

        public virtual Vector3 GetCollisionSize(byte metaData, IMap map, Vector3i position)
        {
            return GetSize(metaData);
        }

        public AABB GetCollisionBoundingBox(BlockData blockData, Vector3i pos, IMap map)
        {
            return GetCollisionBoundingBox(blockData, pos.X, pos.Y, pos.Z, map);
        }

        public virtual Vector2 GetCrashParticleFace(byte metaData = 0)
        {
            // NextDouble()/10 lies in [0, 0.1); subtracting 0.03 gives [-0.03, 0.07), and the
            // clamp narrows it to [0, 0.04]. A draw of 0.5 yields 0.02, and any draw below 0.3
            // yields 0.
            float offset = MathU.Clamp((float)Rnd.NextDouble() / 10 - ParticleFaceAdjustFactor, MinParticleFaceOffset, MaxParticleFaceOffset);
            // The same offset shifts the origin of the left face's atlas rectangle on both axes.
            return new Vector2(GetPreviewFace(CubeFace.Left, metaData).x + offset, GetPreviewFace(CubeFace.Left, metaData).y + offset);
        }

        public virtual void UpdateLocalization()
        {
            // Looks up _keyName with the "Blocks" argument; GetName returns whatever this stores.
            Name = LangResources.Get(_keyName, "Blocks");
        }

        public virtual void DependentPut(IBlocksProcessService blockProcessService, byte blockData, Vector3i blockPos)
        {
        }
    }
}
