/*
 * Defines the wool block as a colored block with sixteen color keys and the "wool_" texture
 * prefix, both handed to the base class. It uses the Cloth material, which can burn.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Material;

namespace Planet.Model.Map.Block.Data
{
    public class WoolBlock : ColoredBlock
    {
        private static readonly string[] WoolTypes = {
            LangResources.Blocks.Wool, LangResources.Blocks.WoolOrange, LangResources.Blocks.WoolMagenta,
            LangResources.Blocks.WoolLightBlue, LangResources.Blocks.WoolYellow, LangResources.Blocks.WoolLime,
            LangResources.Blocks.WoolPink, LangResources.Blocks.WoolGrey, LangResources.Blocks.WoolLightGrey, LangResources.Blocks.WoolCyan,
            LangResources.Blocks.WoolPurple, LangResources.Blocks.WoolBlue, LangResources.Blocks.WoolBrown, LangResources.Blocks.WoolGreen,
            LangResources.Blocks.WoolRed, LangResources.Blocks.WoolBlack,
        };

        public WoolBlock(byte id) : base(id, BlockMaterial.Cloth)
        {
            BlockKeys = WoolTypes;
        }

        protected override string TexturePrefix => "wool_";
    }
}
