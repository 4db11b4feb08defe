using Planet.Enums;
using UnityEngine;

namespace Planet.Model.Atlas
{
    /// <summary>
    /// One atlas texture drawn through one or more materials, kept in the order they were given.
    /// </summary>
    public class Atlas : IAtlas
    {
        private readonly Material[] _materials;

        public Atlas(AtlasType type, params Material[] materials)
        {
            Type = type;
            _materials = materials;
        }

        public AtlasType Type { get; private set; }

        public Material this[int index]
        {
            get { return _materials[index]; }
        }

        public Material Material
        {
            get { return _materials[0]; }
        }

        /// <summary>
        /// Every material of the atlas draws the new texture.
        /// </summary>
        public Texture Texture
        {
            set
            {
                for (var i = 0; i < _materials.Length; i++)
                {
                    _materials[i].mainTexture = value;
                }
            }
        }
    }
}
