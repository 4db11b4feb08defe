/*
 * Central lookup of the game's atlases and materials: named IAtlas properties for each rendering
 * use, and methods that resolve an atlas from a Block, texture rectangles and skin textures from
 * names, and materials from an AtlasType.
 */
using UnityEngine;
using System.Collections.Generic;
using Planet.Enums;
using Planet.Model.Map.Block;
using Planet.Model.Options;

namespace Planet.Model.Atlas {
    public interface IAtlasResources {
        Material DistortionMaterial { get; }

        IAtlas EatingParticlesAtlas { get;}
        IAtlas CloudsAtlas { get; }
        IAtlas DamageAtlas { get; }
        IAtlas HandAtlas { get;}
        IAtlas BlockAtlas { get; }
        IAtlas ItemAtlas { get; }
        IAtlas Lava45Atlas { get; }
        IAtlas LavaAtlas { get; }
        IAtlas NGUIAtlas { get; }
        IAtlas ItemsNGUIAtlas { get; }
        IAtlas OpaqueAtlas { get; }
        IAtlas TranslucentAtlas { get; }
        IAtlas TransparentAtlas { get; }
        IAtlas Water45Atlas { get; }
        IAtlas WaterAtlas { get; }
        IAtlas WeaponArmorAtlas { get; }
        IAtlas EnemyBlockHandAtlas { get; }
        IAtlas EnemyItemHandAtlas { get; }

        /// <summary>
        /// Resolves the atlas from the block itself instead of from a named property.
        /// </summary>
        IAtlas GetAtlas(Block block);
        Rect GetBlockTextureRect(string name);
        Rect GetWeaponArmorTextureRect(string name);
        void SetTexturePack(TexturePack texturePack);
        void LoadAtlases(List<string> atlasList);
        Vector2 GetSkinTextureRect(string name, string atlasName);
        Texture2D GetSkinTextureByName(string name);
        /// <summary>
        /// lod defaults to 0, so callers passing only an AtlasType get level 0.
        /// </summary>
        Material GetMaterialByAtlasType(AtlasType atlasType, int lod = 0);
        /// <summary>
        /// Returns one grayscaled material per AtlasType and, unlike the method above, takes no
        /// lod.
        /// </summary>
        Material GetGrayscaledMaterialsByAtlasType(AtlasType atlasType);
    }
}
