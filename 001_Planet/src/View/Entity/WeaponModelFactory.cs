using System.Collections.Generic;
using Planet.Enums;
using UnityEngine;

namespace Planet.View.Entity
{
    /// <summary>
    /// The held weapon meshes, one per weapon type, loaded from the resources on first use and then
    /// shared by every hand and body that shows them. WeaponType.None has no mesh.
    /// </summary>
    public class WeaponModelFactory : IWeaponModelFactory
    {
        private const string MeshesPath = "Models/Weapons/";

        private readonly Dictionary<WeaponType, Mesh> _meshes = new Dictionary<WeaponType, Mesh>();

        public Mesh this[WeaponType type]
        {
            get
            {
                if (type == WeaponType.None)
                    return null;
                Mesh mesh;
                if (!_meshes.TryGetValue(type, out mesh))
                {
                    mesh = Resources.Load<Mesh>(MeshesPath + type);
                    _meshes[type] = mesh;
                }
                return mesh;
            }
        }
    }
}
