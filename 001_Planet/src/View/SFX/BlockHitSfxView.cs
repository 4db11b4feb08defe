using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.SFX
{
    /// <summary>
    /// Small chips flying off the block being dug: each hit between DigStart and DigStop emits a
    /// few along the dig ray, at the reach from the eye.
    /// </summary>
    public class BlockHitSfxView : TestableComponent, IBlockHitSfxView
    {
        private const int HitParticles = 2;

        [Specify]
        private ParticleSystem _particleSystem;

        [Specify]
        private Renderer _renderer;

        private Ray? _ray;

        public BlockHitSfxView([Resource("Prefabs/Map/BlockHit")] TestableGameObject obj) : base(obj) { }

        public void DigStart(Ray worldRay)
        {
            _ray = worldRay;
        }

        public void DigStop(Ray? ray)
        {
            _ray = null;
            _particleSystem.Clear();
        }

        public void ItemOnHitTargetBlock(Vector3 lookAt, float interactionDistance)
        {
            if (!_ray.HasValue)
            {
                return;
            }
            Obj.Transform.Position = lookAt + _ray.Value.direction * interactionDistance;
            _particleSystem.Emit(HitParticles);
        }

        public void UpdateMaterial(Material material)
        {
            _renderer.material = material;
        }
    }
}
