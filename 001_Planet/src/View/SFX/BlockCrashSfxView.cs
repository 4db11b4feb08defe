/*
 * Emits a burst of crash particles at a position, each showing a small square of the block texture
 * picked by the block and its metadata, tinted grey by a light level.
 */
using Planet.Model.Map.Block;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.SFX
{
    public class BlockCrashSfxView : TestableComponent, IBlockCrashSfxView
    {
        private const float LargeParticle = 0.0225f;

        [Specify]
        private ParticleSystem _particleSystem;

        [Specify]
        private Renderer _renderer;

        public BlockCrashSfxView([Resource("Prefabs/Map/BlockCrash")] TestableGameObject obj) : base(obj) { }

        public void ShowCrashParticles(Vector3 pos, Block targetBlock, byte metaData, float particlesLight)
        {
            // Stub blocks produce no particles and leave the material untouched.
            if (targetBlock.IsStub) return;

            _renderer.material.mainTextureOffset = targetBlock.GetCrashParticleFace(metaData);
            // Every particle shares this one material, so the offset and constant scale set here
            // apply to the whole system.
            _renderer.material.mainTextureScale = new Vector2(LargeParticle, LargeParticle);
            _particleSystem.startColor = new Color(particlesLight, particlesLight, particlesLight);
            // Earlier particles are removed so none keep showing under the new texture offset.
            _particleSystem.Clear();

            Obj.Transform.Position = pos;
            _particleSystem.Emit(7);
        }

        public void UpdateMaterial(Material material)
        {
            _renderer.material = material;
        }
    }
}
