using System;
using System.Collections.Generic;
using System.Linq;
using Planet.Model.Atlas;
using Planet.Enums;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Map.Block.Material;
using Planet.Service.Localization;
using Planet.Tools;
using Uniject.Interface;

namespace Planet.Model.Map.Block
{
    /// <summary>
    /// Every block, indexed by its id (0 to 255). Air has no block: its slot stays null. Each block
    /// gets its builder, its texture and its name when the set is made, and its name again when
    /// the language changes.
    /// </summary>
    public class BlockSet : IBlockSet
    {
        /// <summary>
        /// The light each glowing block gives, by id: torch 14, glowstone, fire, lava and jack
        /// o'lantern 15, a lit furnace 13, the portal 11, a brown mushroom and the brewing stand 1.
        /// </summary>
        public static readonly Dictionary<short, byte> Luminous = new Dictionary<short, byte>
        {
            { 10, 15 },
            { 11, 15 },
            { 39, 1 },
            { 50, 14 },
            { 51, 15 },
            { 62, 13 },
            { 89, 15 },
            { 90, 11 },
            { 91, 15 },
            { 117, 1 }
        };

        /// <summary>
        /// Blocks a ray passes through when it looks for an obstacle between two points: plants,
        /// torches, fire, vines and snow layers.
        /// </summary>
        public static readonly HashSet<byte> RayMissBlocks = new HashSet<byte>
        {
            6, 31, 32, 37, 38, 39, 40, 50, 51, 59, 78, 83, 104, 105, 106, 141, 142, 207
        };

        private readonly Block[] _blocks = new Block[256];
        private readonly ILocalizationService _localizationService;

        public BlockSet(IBlockFactory blockFactory, IBlockBuilderFactory blockBuilderFactory,
            IAtlasResources atlasResources, ILocalizationService localizationService)
        {
            AtlasResources = atlasResources;
            _localizationService = localizationService;

            // Every Create method of the factory is one block of the table.
            foreach (var method in typeof(IBlockFactory).GetMethods().OrderBy(m => m.MetadataToken))
            {
                var block = (Block)method.Invoke(blockFactory, null);
                if (_blocks[block.Id] != null)
                {
                    throw new InvalidOperationException("There is already a block with id " + block.Id);
                }

                block.InitBuilder(blockBuilderFactory);
                block.RegisterTexture(atlasResources);
                block.UpdateLocalization();
                _blocks[block.Id] = block;
            }

            Block stub = CreateStubBlock();
            stub.RegisterTexture(atlasResources);
            _blocks[stub.Id] = stub;

            if (_localizationService != null)
            {
                _localizationService.LocalizationChanged += LocalizationServiceOnLocalizationChanged;
            }
        }

        public IAtlasResources AtlasResources { get; private set; }

        /// <summary>
        /// The block of the cells of chunks that have not loaded: solid and dark, so nothing is
        /// put there, faces toward it are not drawn and light does not spread into it. It is never
        /// built and gets no item.
        /// </summary>
        public static Block CreateStubBlock()
        {
            return new Block((byte)BlockIdEnum.Stub, BlockMaterial.Rock)
                .SetBlockUnbreakable()
                .SetDontAddToPalette()
                .SetKeyName("Stub")
                .SetTextureName("missing_block");
        }

        public int BlocksCount
        {
            get { return _blocks.Length; }
        }

        /// <summary>
        /// Null for air and for ids no block has.
        /// </summary>
        public Block this[int id]
        {
            get { return id >= 0 && id < _blocks.Length ? _blocks[id] : null; }
        }

        public Block this[string name]
        {
            get
            {
                for (int i = 0; i < _blocks.Length; i++)
                {
                    if (_blocks[i] != null && _blocks[i].GetName() == name)
                    {
                        return _blocks[i];
                    }
                }

                SLogger.LogWarning("Unknown block name: ", name);
                return null;
            }
        }

        public bool IsPresent(int id)
        {
            return this[id] != null;
        }

        public IList<IReleasable> Release()
        {
            if (_localizationService != null)
            {
                _localizationService.LocalizationChanged -= LocalizationServiceOnLocalizationChanged;
            }

            return new List<IReleasable>();
        }

        private void LocalizationServiceOnLocalizationChanged()
        {
            for (int i = 0; i < _blocks.Length; i++)
            {
                if (_blocks[i] != null)
                {
                    _blocks[i].UpdateLocalization();
                }
            }
        }
    }
}
