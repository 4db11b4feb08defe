/*
 * Rock-material coloured block with sixteen colour variants. The constructor hands the ordered
 * list of colour name keys to the ColoredBlock base through BlockKeys, and TexturePrefix supplies
 * the texture name prefix shared by every variant.
 */
using Planet.Enums;

namespace Planet.Model.Map.Block.Data
{
    public class StainedClayBlock : ColoredBlock
    {
        /// <summary>
        /// Order matters: a key's position in this array is the index the base receives for it.
        /// </summary>
        private static readonly string[] ClayTypes = new[]
        {
            LangResources.Blocks.StainedClayWhite, LangResources.Blocks.StainedClayOrange,
            LangResources.Blocks.StainedClayMagenta, LangResources.Blocks.StainedClayLightBlue,
            LangResources.Blocks.StainedClayYellow, LangResources.Blocks.StainedClayLime,
            LangResources.Blocks.StainedClayPink, LangResources.Blocks.StainedClayGrey,
            LangResources.Blocks.StainedClayLightGrey, LangResources.Blocks.StainedClayCyan,
            LangResources.Blocks.StainedClayPurple, LangResources.Blocks.StainedClayBlue,
            LangResources.Blocks.StainedClayBrown, LangResources.Blocks.StainedClayGreen,
            LangResources.Blocks.StainedClayRed, LangResources.Blocks.StainedClayBlack
        };

        public StainedClayBlock(byte id) : base(id, Model.Map.Block.Material.BlockMaterial.Rock)
        {
            BlockKeys = ClayTypes;
        }

        protected override string TexturePrefix
        {
            get { return "stained_clay_"; }
        }
    }
}
