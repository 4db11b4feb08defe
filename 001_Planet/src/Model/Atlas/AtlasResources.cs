using System;
using System.Collections.Generic;
using Planet.Enums;
using Planet.Model.Map.Block;
using Planet.Model.Options;
using UnityEngine;

namespace Planet.Model.Atlas
{
    /// <summary>
    /// Loads the atlas materials and textures and tells where each named texture lies in its
    /// atlas. The chunk atlases hold one material per level of detail; each has a grayscale twin
    /// that draws the same texture.
    /// </summary>
    public class AtlasResources : IAtlasResources
    {
        private const string MaterialsPath = "Materials/Atlases/";
        private const string GrayscaleMaterialsPath = "Materials/Atlases/Grayscale/";
        private const string TexturePacksPath = "Textures/TexturePacks/";
        private const string SkinsPath = "Textures/Skins/";
        private const string LodSuffix = "Lod";
        private const int LodLevels = 2;

        /// <summary>
        /// Block and item textures are 32-pixel cells of a 512-pixel atlas (see FlowingService).
        /// </summary>
        private const int TextureCellsPerRow = 16;

        /// <summary>
        /// A skin pack holds 8 skins in a row and 4 rows (see SkinService).
        /// </summary>
        private const int SkinsPerRow = 8;
        private const int SkinRows = 4;

        private readonly IAtlasFactory _atlasFactory;
        private readonly Dictionary<AtlasType, IAtlas> _chunkAtlases = new Dictionary<AtlasType, IAtlas>();
        private readonly Dictionary<AtlasType, IAtlas> _grayscaleAtlases = new Dictionary<AtlasType, IAtlas>();
        private readonly List<IAtlas> _texturePackAtlases = new List<IAtlas>();
        private readonly CellGrid _blockCells = new CellGrid(TextureCellsPerRow, TextureCellsPerRow);
        private readonly CellGrid _weaponArmorCells = new CellGrid(TextureCellsPerRow, TextureCellsPerRow);
        private readonly Dictionary<string, CellGrid> _skinCells = new Dictionary<string, CellGrid>();
        private readonly Dictionary<string, Texture2D> _skinTextures = new Dictionary<string, Texture2D>();

        public AtlasResources(IAtlasFactory atlasFactory)
        {
            _atlasFactory = atlasFactory;

            DistortionMaterial = Resources.Load<Material>(MaterialsPath + "Distortion");

            OpaqueAtlas = CreateChunkAtlas(AtlasType.Opaque, "Opaque");
            TransparentAtlas = CreateChunkAtlas(AtlasType.Transparent, "Transparent");
            TranslucentAtlas = CreateChunkAtlas(AtlasType.Translucent, "Translucent");
            WaterAtlas = CreateChunkAtlas(AtlasType.Water, "Water");
            Water45Atlas = CreateChunkAtlas(AtlasType.DiagonalWater, "Water45");
            LavaAtlas = CreateChunkAtlas(AtlasType.Lava, "Lava");
            Lava45Atlas = CreateChunkAtlas(AtlasType.DiagonalLava, "Lava45");
            _texturePackAtlases.AddRange(new[] { OpaqueAtlas, TransparentAtlas, TranslucentAtlas });
            _texturePackAtlases.AddRange(new[]
            {
                _grayscaleAtlases[AtlasType.Opaque], _grayscaleAtlases[AtlasType.Transparent],
                _grayscaleAtlases[AtlasType.Translucent]
            });

            BlockAtlas = CreateAtlas("Block");
            EnemyBlockHandAtlas = CreateAtlas("EnemyBlockHand");
            _texturePackAtlases.Add(BlockAtlas);
            _texturePackAtlases.Add(EnemyBlockHandAtlas);

            ItemAtlas = CreateAtlas("Item");
            EnemyItemHandAtlas = CreateAtlas("EnemyItemHand");
            WeaponArmorAtlas = CreateAtlas("WeaponArmor");
            HandAtlas = CreateAtlas("Hand");
            CloudsAtlas = CreateAtlas("Clouds");
            DamageAtlas = CreateAtlas("Damage");
            EatingParticlesAtlas = CreateAtlas("EatingParticles");
            NGUIAtlas = CreateAtlas("NGUI");
            ItemsNGUIAtlas = CreateAtlas("ItemsNGUI");
        }

        public Material DistortionMaterial { get; private set; }

        public IAtlas EatingParticlesAtlas { get; private set; }
        public IAtlas CloudsAtlas { get; private set; }
        public IAtlas DamageAtlas { get; private set; }
        public IAtlas HandAtlas { get; private set; }
        public IAtlas BlockAtlas { get; private set; }
        public IAtlas ItemAtlas { get; private set; }
        public IAtlas Lava45Atlas { get; private set; }
        public IAtlas LavaAtlas { get; private set; }
        public IAtlas NGUIAtlas { get; private set; }
        public IAtlas ItemsNGUIAtlas { get; private set; }
        public IAtlas OpaqueAtlas { get; private set; }
        public IAtlas TranslucentAtlas { get; private set; }
        public IAtlas TransparentAtlas { get; private set; }
        public IAtlas Water45Atlas { get; private set; }
        public IAtlas WaterAtlas { get; private set; }
        public IAtlas WeaponArmorAtlas { get; private set; }
        public IAtlas EnemyBlockHandAtlas { get; private set; }
        public IAtlas EnemyItemHandAtlas { get; private set; }

        /// <summary>
        /// Translucent blocks (water) first, then blocks with see-through textures; the rest,
        /// lava among them, are opaque.
        /// </summary>
        public IAtlas GetAtlas(Block block)
        {
            if (block.IsTranslucent)
            {
                return TranslucentAtlas;
            }

            return block.IsTransparentTexture ? TransparentAtlas : OpaqueAtlas;
        }

        /// <summary>
        /// Blocks and items share one layout, so the same name has the same rect in every block
        /// atlas.
        /// </summary>
        public Rect GetBlockTextureRect(string name)
        {
            return _blockCells.GetRect(name);
        }

        public Rect GetWeaponArmorTextureRect(string name)
        {
            return _weaponArmorCells.GetRect(name);
        }

        public void SetTexturePack(TexturePack texturePack)
        {
            for (var i = 0; i < _texturePackAtlases.Count; i++)
            {
                var atlas = _texturePackAtlases[i];
                atlas.Texture = Resources.Load<Texture2D>(TexturePacksPath + texturePack + "/" + atlas.Material.name);
            }
        }

        public void LoadAtlases(List<string> atlasList)
        {
            for (var i = 0; i < atlasList.Count; i++)
            {
                GetSkinTextureByName(atlasList[i]);
            }
        }

        /// <summary>
        /// The offset of the skin's cell in the skin pack texture.
        /// </summary>
        public Vector2 GetSkinTextureRect(string name, string atlasName)
        {
            CellGrid cells;
            lock (_skinCells)
            {
                if (!_skinCells.TryGetValue(atlasName, out cells))
                {
                    cells = new CellGrid(SkinsPerRow, SkinRows);
                    _skinCells.Add(atlasName, cells);
                }
            }

            return cells.GetRect(name).position;
        }

        public Texture2D GetSkinTextureByName(string name)
        {
            lock (_skinTextures)
            {
                Texture2D texture;
                if (!_skinTextures.TryGetValue(name, out texture))
                {
                    texture = Resources.Load<Texture2D>(SkinsPath + name);
                    _skinTextures.Add(name, texture);
                }

                return texture;
            }
        }

        /// <summary>
        /// Levels of detail past the last material use the last one.
        /// </summary>
        public Material GetMaterialByAtlasType(AtlasType atlasType, int lod = 0)
        {
            return GetChunkAtlas(_chunkAtlases, atlasType)[Math.Max(0, Math.Min(lod, LodLevels - 1))];
        }

        public Material GetGrayscaledMaterialsByAtlasType(AtlasType atlasType)
        {
            return GetChunkAtlas(_grayscaleAtlases, atlasType).Material;
        }

        private static IAtlas GetChunkAtlas(Dictionary<AtlasType, IAtlas> atlases, AtlasType atlasType)
        {
            IAtlas atlas;
            if (!atlases.TryGetValue(atlasType, out atlas))
            {
                throw new ArgumentException("No chunk atlas of type " + atlasType, "atlasType");
            }

            return atlas;
        }

        private IAtlas CreateAtlas(string name)
        {
            return _atlasFactory.CreateAtlas(AtlasType.None, Resources.Load<Material>(MaterialsPath + name));
        }

        /// <summary>
        /// Level 0 is the atlas's own material, level n the one named with the suffix and n.
        /// </summary>
        private IAtlas CreateChunkAtlas(AtlasType atlasType, string name)
        {
            var materials = new Material[LodLevels];
            for (var lod = 0; lod < LodLevels; lod++)
            {
                materials[lod] = Resources.Load<Material>(MaterialsPath + name + (lod == 0 ? string.Empty : LodSuffix + lod));
            }

            var atlas = _atlasFactory.CreateAtlas(atlasType, materials);
            _chunkAtlases.Add(atlasType, atlas);
            _grayscaleAtlases.Add(atlasType,
                _atlasFactory.CreateAtlas(atlasType, Resources.Load<Material>(GrayscaleMaterialsPath + name)));
            return atlas;
        }

        /// <summary>
        /// Gives each name its own cell of a fixed grid, in the order the names are first asked
        /// for, row by row from the bottom. Names past the last cell continue in rows above the
        /// texture, so they still get rects of their own.
        /// </summary>
        private class CellGrid
        {
            private readonly int _columns;
            private readonly int _rows;
            private readonly Dictionary<string, int> _cells = new Dictionary<string, int>();

            public CellGrid(int columns, int rows)
            {
                _columns = columns;
                _rows = rows;
            }

            public Rect GetRect(string name)
            {
                int index;
                lock (_cells)
                {
                    if (!_cells.TryGetValue(name, out index))
                    {
                        index = _cells.Count;
                        _cells.Add(name, index);
                    }
                }

                return new Rect((float) (index % _columns) / _columns, (float) (index / _columns) / _rows,
                    1f / _columns, 1f / _rows);
            }
        }
    }
}
