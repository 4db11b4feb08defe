using System;

namespace Planet.Controller.Entity
{
    /// <summary>
    /// Body-contact bits that PlayerController packs for PlayerMoveAction, two bits per contact:
    /// the low "Change" bit says the contact is reported, the high bit gives its value. Bits 2-3
    /// carry water, so Water (12) reports in_water = true and Lava (4) reports in_water = false.
    /// </summary>
    [Flags]
    public enum pInAirBits : short
    {
        IsBoundingBoxInLavaChange = 1,
        IsBoundingBoxInLava = 2,
        Lava = 4,
        Water = 12,
        FlammableChange = 16,
        Flammable = 32,
        CollidedWithCactusChange = 256,
        IsCollidedWithCactus = 512
    }
}
