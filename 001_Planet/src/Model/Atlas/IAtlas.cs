/*
 * Atlas contract: material by index or default, and a write-only Texture.
 */
using Planet.Enums;
using UnityEngine;

namespace Planet.Model.Atlas {
    public interface IAtlas {
        AtlasType Type { get; }
        Material this[int index] { get; }
        Material Material { get; }
        Texture Texture {set;}
    }
}
