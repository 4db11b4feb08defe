/*
 * Potion item whose sub-items are the entries of a static table keyed by metadata value. Each
 * entry holds a texture stem, a localization key and a name suffix. UpdateLocalization and
 * RegisterTexture write names and atlas rects into those entries. GetName and GetFace read them
 * back, with a missing fallback for unknown metadata. Because the table is static, every
 * ItemPotion instance, including any subclass with another TexturePrefix, reads and writes the
 * same entries.
 */
using System.Collections.Generic;
using Planet.Controller.Entity;
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block;
using Planet.Service.Map;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Item.Data
{
  public class ItemPotion : ItemDrink
  {
    /// <summary>
    /// Keys are sparse rather than 0..n-1, so callers must test membership, not range. Entries that
    /// share a potion type differ only by suffix. For example, key 8257 takes the localized
    /// Regeneration text plus " +" and uses the regeneration texture.
    /// </summary>
    public static Dictionary<int, PotionInfo> ItemPotionInfos = new Dictionary<int, PotionInfo>
    {
      {0, new PotionInfo("water", LangResources.Potions.Water)},
      {15, new PotionInfo("luck", LangResources.Potions.Luck)},
      {16, new PotionInfo("water", LangResources.Potions.Awkward)},
      {32, new PotionInfo("water", LangResources.Potions.Thick)},
      {64, new PotionInfo("water", LangResources.Potions.MundaneExtended)},
      {8192, new PotionInfo("water", LangResources.Potions.Mundane)},
      {8193, new PotionInfo("regeneration", LangResources.Potions.Regeneration)},
      {8257, new PotionInfo("regeneration", LangResources.Potions.Regeneration, " +")},
      {8225, new PotionInfo("regeneration", LangResources.Potions.Regeneration, " II")},
      {8194, new PotionInfo("swiftness", LangResources.Potions.Swiftness)},
      {8258, new PotionInfo("swiftness", LangResources.Potions.Swiftness, " +")},
      {8226, new PotionInfo("swiftness", LangResources.Potions.Swiftness, " II")},
      {8195, new PotionInfo("fire_resistance", LangResources.Potions.FireResistance)},
      {8259, new PotionInfo("fire_resistance", LangResources.Potions.FireResistance, " +")},
      {8196, new PotionInfo("of_poison", LangResources.Potions.Poison)},
      {8260, new PotionInfo("of_poison", LangResources.Potions.Poison, " +")},
      {8228, new PotionInfo("of_poison", LangResources.Potions.Poison, " II")},
      {8197, new PotionInfo("healing", LangResources.Potions.Healing)},
      {8229, new PotionInfo("healing", LangResources.Potions.Healing, " II")},
      {8198, new PotionInfo("night_vision", LangResources.Potions.NightVision)},
      {8262, new PotionInfo("night_vision", LangResources.Potions.NightVision, " +")},
      {8200, new PotionInfo("weakness", LangResources.Potions.Weakness)},
      {8264, new PotionInfo("weakness", LangResources.Potions.Weakness, " +")},
      {8201, new PotionInfo("strength", LangResources.Potions.Strength)},
      {8265, new PotionInfo("strength", LangResources.Potions.Strength, " +")},
      {8233, new PotionInfo("strength", LangResources.Potions.Strength, " II")},
      {8202, new PotionInfo("slowness", LangResources.Potions.Slowness)},
      {8266, new PotionInfo("slowness", LangResources.Potions.Slowness, " +")},
      {8203, new PotionInfo("leaping", LangResources.Potions.Leaping)},
      {8267, new PotionInfo("leaping", LangResources.Potions.Leaping, " +")},
      {8235, new PotionInfo("leaping", LangResources.Potions.Leaping, " II")},
      {8204, new PotionInfo("harming", LangResources.Potions.Harming)},
      {8236, new PotionInfo("harming", LangResources.Potions.Harming, " II")},
      {8205, new PotionInfo("water_breathing", LangResources.Potions.WaterBreathing)},
      {8269, new PotionInfo("water_breathing", LangResources.Potions.WaterBreathing, " +")},
      {8206, new PotionInfo("invisibility", LangResources.Potions.Invisibility)},
      {8270, new PotionInfo("invisibility", LangResources.Potions.Invisibility, " +")}
    };

    /// <summary>
    /// Atlas rect for the missing texture. It stays a default Rect until RegisterTexture runs.
    /// </summary>
    private Rect _missingTexture;

    public ItemPotion(short id) : base(id)
    {
    }

    /// <summary>
    /// Prepended to each entry's texture stem, so "healing" becomes "potion_healing". A subclass
    /// can override it to pick another texture set.
    /// </summary>
    public virtual string TexturePrefix
    {
      get { return "potion_"; }
    }

    public override Vector3 HandViewItemCorrectionScale
    {
      get { return Vector3.one * 1.5f; }
    }

    public override int SubItemsCount
    {
      // Counts the 37 table entries. This is not a bound on valid metadata, since keys run up to
      // 8270.
      get { return ItemPotionInfos.Count; }
    }

    public override bool IsValidMetadata(short metaData)
    {
      return ItemPotionInfos.ContainsKey(metaData);
    }

    public override void UpdateLocalization()
    {
      // Until this runs, GetName returns null for a known key. Each run overwrites the shared
      // names.
      foreach (var potionInfo in ItemPotionInfos.Values)
      {
        potionInfo.SetPotionName(LangResources.Get(potionInfo.PotionType, "Potions"));
      }
    }

    public override void RegisterTexture(IAtlasResources atlasResources)
    {
      foreach (var potionInfo in ItemPotionInfos.Values)
      {
        // Each call replaces the textures on the shared entries, so the last instance to register
        // decides them for all.
        potionInfo.SetTexture(atlasResources.GetBlockTextureRect(TexturePrefix + potionInfo.PotionTexture));
      }

      _missingTexture = atlasResources.GetBlockTextureRect("missing");
    }

    public override Rect GetFace(short metadata = 0)
    {
      // Unknown metadata falls back to the missing texture instead of throwing.
      return ItemPotionInfos.ContainsKey(metadata) ? ItemPotionInfos[metadata].Texture : _missingTexture;
    }

    public override string GetName(short metaData)
    {
      return ItemPotionInfos.ContainsKey(metaData) ? ItemPotionInfos[metaData].Name : "missing";
    }

    public override Vector3 DefaultBuildToolOffset
    {
      get { return new Vector3(0f, 0.5f, 0f); }
    }

    public override Vector3 EnemyItemOffset
    {
      get { return new Vector3(0f, -0.64f, -0.15f); }
    }

    public override Vector3 EnemyItemScale
    {
      get { return new Vector3(0.5f, 0.5f, 0.5f); }
    }

    public class PotionInfo
    {
      /// <summary>
      /// Suffix defaults to empty, which gives the bare localized name.
      /// </summary>
      public PotionInfo(string potionTexture, string potionType, string suffix = "")
      {
        PotionTexture = potionTexture;
        PotionType = potionType;
        Suffix = suffix;
      }

      public string PotionType { get; private set; }

      public string PotionTexture { get; private set; }

      public string Suffix { get; private set; }

      public string Name { get; private set; }

      public Rect Texture { get; private set; }

      public void SetTexture(Rect texture)
      {
        Texture = texture;
      }

      public void SetPotionName(string name)
      {
        // Example: name "Swiftness" with suffix " II" stores "Swiftness II".
        Name = name + Suffix;
      }
    }
  }
}
