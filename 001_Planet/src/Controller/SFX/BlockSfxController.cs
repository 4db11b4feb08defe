namespace Planet.Controller.SFX
{
    using Model.Map.Block;
    using Model.Map.Item;
    using Model.Map.Item.Data;
    using Planet.Enums;
    using Service.ParticleGenerator;
    using UnityEngine;
    using View.SFX;

    /// <summary>
    /// The effects of digging and breaking blocks: hits while digging go to the hit view, the burst
    /// of a broken block to the crash view, and bone meal used on a block leaves fertilizer
    /// particles.
    /// </summary>
    public class BlockSfxController : IBlockSfxController
    {
        /// <summary>
        /// The dye metadata of bone meal.
        /// </summary>
        private const short BoneMealMetadata = 15;

        private readonly IBlockCrashSfxView _blockCrashSfxView;
        private readonly IBlockHitSfxView _blockHitSfxView;
        private readonly IParticleGeneratorService _particleGeneratorService;

        public BlockSfxController(IBlockCrashSfxView blockCrashSfxView, IBlockHitSfxView blockHitSfxView,
            IParticleGeneratorService particleGeneratorService)
        {
            _blockCrashSfxView = blockCrashSfxView;
            _blockHitSfxView = blockHitSfxView;
            _particleGeneratorService = particleGeneratorService;
        }

        public void DigStart(Ray worldRay)
        {
            _blockHitSfxView.DigStart(worldRay);
        }

        public void DigStop(Ray? ray)
        {
            _blockHitSfxView.DigStop(ray);
        }

        public void ShowCrashParticles(Vector3 pos, Block targetBlock, byte metaData, float particlesLight)
        {
            _blockCrashSfxView.ShowCrashParticles(pos, targetBlock, metaData, particlesLight);
        }

        public void ItemOnHitTargetBlock(Vector3 eyePosition, float interactionDistance)
        {
            _blockHitSfxView.ItemOnHitTargetBlock(eyePosition, interactionDistance);
        }

        public void DisplayItemUsageEffect(ItemStack currentItem, Vector3 position)
        {
            if (currentItem != null && currentItem.Item is ItemDye && currentItem.ItemDamage == BoneMealMetadata)
            {
                _particleGeneratorService.CreateParticle(ParticleType.Fertilizer, position, 0);
            }
        }

        public void UpdateMaterial(Material material)
        {
            _blockCrashSfxView.UpdateMaterial(material);
            _blockHitSfxView.UpdateMaterial(material);
        }
    }
}
