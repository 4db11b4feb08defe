/*
 * Long flags naming each options entry, one bit per entry from bit 0 to bit 32 with none reused,
 * so sets of entries combine by OR in a 64-bit value.
 */
using System;

namespace Planet.Enums.View {
    [Flags]
    public enum OptionsItemType : long {
        None                            = 0L,
        Nickname                        = 1L << 0,
        Skin                            = 1L << 1,
        EnableSound                     = 1L << 2,
        DisableNight                    = 1L << 3,
        EnableClouds                    = 1L << 4,
        EnableFPS                       = 1L << 5,
        InvertYAxis                     = 1L << 6,
        EnableAutoJump                  = 1L << 7,
        SplitControls                   = 1L << 8,
        HorizontalMovementMode          = 1L << 9,
        HideMovePad                     = 1L << 10,
        EnableTutorial                  = 1L << 11,

        /// <summary>
        /// The five texture pack entries hold consecutive bits 12 to 16.
        /// </summary>
        DefaultTexture                  = 1L << 12,
        MedievalTexture                 = 1L << 13,
        ModernTexture                   = 1L << 14,
        TechnologyTexture               = 1L << 15,
        TronTexture                     = 1L << 16,

        EnableNotifications             = 1L << 17,
        ShowClosestAvailableChunkAlert  = 1L << 18,
        EnableAutoHighlightMyChunks     = 1L << 19,
        ParentalControl                 = 1L << 20,
        Email                           = 1L << 21,
        Password                        = 1L << 22,
        EnableChat                      = 1L << 23,

        /// <summary>
        /// Declared ahead of bits 24 to 28 below; declaration order does not change any value.
        /// </summary>
        EnableThirdPersonCamera         = 1L << 29, // 536870912,
        /// <summary>
        /// This value is 2147483648, so only bit 31 is set and it does not overlap bit 32, which
        /// FancyGraphics uses.
        /// </summary>
        AverageFPSInterval              = 1L << 31,
        /// <summary>
        /// The 1L literal matters here: with an int, 1 &lt;&lt; 32 masks the shift count to 0 and
        /// yields 1, colliding with Nickname.
        /// </summary>
        FancyGraphics                   = 1L << 32,
        ViewDistance                    = 1L << 24,

        DarkAreaBrightness              = 1L << 25,
        FieldOfView                     = 1L << 26,
        HighlightRentedChunks           = 1L << 27,
        ThirdPersonCameraDistance       = 1L << 28,
        RestoreDefaults                 = 1L << 30,
        /// <summary>
        /// long.MaxValue sets bits 0 to 62, so All contains every entry above while bit 63 stays
        /// clear and the value stays positive.
        /// </summary>
        All                             = long.MaxValue
    }
}
