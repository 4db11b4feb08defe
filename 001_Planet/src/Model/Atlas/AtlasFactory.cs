/*
 * Builds a plain Atlas of the given type over the given materials, nothing more.
 */
using Planet.Enums;
using UnityEngine;

namespace Planet.Model.Atlas
{
    public class AtlasFactory : IAtlasFactory
    {
        public IAtlas CreateAtlas(AtlasType atlasType, params Material[] materials)
        {
            return new Atlas(atlasType, materials);
        }
    }
}
