/*
 * Golden-apple food with two sub-items whose display names are cached from localization. Metadata
 * 0 and 1 map to the two name slots, and IsValidMetadata accepts values below 2.
 */
using Planet.Enums;

namespace Planet.Model.Map.Item.Data
{
  public class ItemGoldApple : ItemFood
  {
    private readonly string[] _itemNames = new string[2];

    public ItemGoldApple(short id, short healAmount, float saturationModifier, bool isWolfFavoriteMeat = false)
      : base(id, healAmount, saturationModifier, isWolfFavoriteMeat)
    {
    }

    public override int SubItemsCount
    {
      get { return _itemNames.Length; }
    }

    public override bool IsValidMetadata(short metaData)
    {
      return metaData < SubItemsCount;
    }

    public override string GetName(short metaData)
    {
      // Reads the cached array directly, so names are null until UpdateLocalization has run, and
      // metadata outside 0..1 throws.
      return _itemNames[metaData];
    }

    public override void UpdateLocalization()
    {
      _itemNames[0] = LangResources.Get(LangResources.Items.GoldenApple, "Items");
      _itemNames[1] = LangResources.Get(LangResources.Items.EnchantedGoldenApple, "Items");
    }
  }
}
