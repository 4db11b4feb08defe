/*
 * Food item base that keeps one flag, whether the item is a wolf's favourite meat, and otherwise
 * supplies constant display offsets and scales. ItemGoldApple and ItemSeedFood build on it.
 */
using Planet.Controller.Entity;
using Planet.Enums;
using Planet.Model.Map.Block;
using Planet.Service.Map;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Item.Data
{
  public class ItemFood : Item
  {
    public ItemFood(short id, short healAmount, float saturationModifier, bool isWolfFavoriteMeat = false) 
      : base(id)
    {
      IsWolfsFavoriteMeat = isWolfFavoriteMeat;
    }

    /// <summary>
    /// Set once in the constructor and read-only afterwards. It is false unless the caller passes
    /// true.
    /// </summary>
    public bool IsWolfsFavoriteMeat { get; private set; }
    
    public override Vector3 DefaultBuildToolOffset
    {
      get { return new Vector3(0f, 0.5f, 0f); }
    }

    /// <summary>
    /// Returns the same instance, so the call can be chained after construction.
    /// </summary>
    public ItemFood SetPotionEffect(byte potionId, int duration, byte amplifier, float probability)
    {
      return this;
    }

    public override Vector3 EnemyItemOffset
    {
      get { return new Vector3(0f, -0.64f, -0.15f); }
    }
    
    public override Vector3 HandViewItemCorrectionScale
    {
      get { return Vector3.one * 1.5f; }
    }

    public override Vector3 EnemyItemScale
    {
      get { return new Vector3(0.5f, 0.5f, 0.5f); }
    }
  }
}
