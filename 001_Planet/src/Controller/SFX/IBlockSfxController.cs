namespace Planet.Controller.SFX
{
    using Model.Map.Block;
    using Model.Map.Item;
    using UnityEngine;

    /// <summary>
    ///     Represents a contract for keeping checking concrete stages of digging
    ///     and crushing blocks methods.
    /// </summary>
    public interface IBlockSfxController
    {
        /// <summary>
        ///     Handles the beginning process of digging including some
        ///     Unity raycast and checking was the player aims in block.
        /// </summary>
        void DigStart(Ray worldRay);

        /// <summary>
        ///     Handles the last stage of block digging including
        ///     resetting timer of digging and refreshing some data.
        /// </summary>
        void DigStop(Ray? ray);

        /// <summary>
        /// Particles for a broken block, tinted by the block's metadata and the given light level.
        /// </summary>
        void ShowCrashParticles(Vector3 pos, Block targetBlock, byte metaData, float particlesLight);

        /// <summary>
        /// Checks what the held item hits within interactionDistance of the eye position.
        /// </summary>
        void ItemOnHitTargetBlock(Vector3 eyePosition, float interactionDistance);

        void DisplayItemUsageEffect(ItemStack currentItem, Vector3 position);

        /// <summary>
        /// Swaps the material used for block effects.
        /// </summary>
        void UpdateMaterial(Material material);
    }
}
