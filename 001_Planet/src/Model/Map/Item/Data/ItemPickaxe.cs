/*
 * Pickaxe weapon item that decides which blocks it can harvest and how fast it breaks them.
 * Harvesting first consults a per-id table of minimum mining levels, then accepts rock and
 * iron-like materials, then defers to ItemWeapon. Speed returns the material's proper-material
 * efficiency for rock, iron, iron door, anvil or any id in a fixed set. Constant display vectors
 * follow.
 */
using System.Collections.Generic;
using Planet.Controller.Entity;
using Planet.Enums;
using Planet.Model.Map.Block;
using Planet.Model.Map.Block.Material;
using Planet.Service.Map;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Item.Data
{
  public class ItemPickaxe : ItemWeapon
  {
    /// <summary>
    /// Block ids that get full tool efficiency regardless of their material.
    /// </summary>
    private static readonly HashSet<byte> BlocksEffectiveAgainst = new HashSet<byte>
    {
      {4},
      {43},
      {44},
      {1},
      {24},
      {48},
      {15},
      {42},
      {16},
      {41},
      {14},
      {56},
      {57},
      {79},
      {87},
      {21},
      {22},
      {73},
      {74},
      {179}
    };

    public ItemPickaxe(short id, ToolMaterial toolMaterial) : base(id, 2, toolMaterial)
    {
    }

    public override bool CanHarvestBlock(Block.Block block)
    {
      // Listed ids return here without reaching the material checks, so a rock block in this list
      // still needs its level. For example, id 56 with MiningLevel 1 gives false. Id 49 needs
      // exactly level 3, not 3 or more.
      switch (block.Id)
      {
        case 49:
          return ToolMaterial.MiningLevel == 3;
        case 56:
        case 57:
          return ToolMaterial.MiningLevel >= 2;
        case 14:
        case 41:
          return ToolMaterial.MiningLevel >= 2;
        case 15:
        case 42:
          return ToolMaterial.MiningLevel >= 1;
        case 21:
        case 22:
          return ToolMaterial.MiningLevel >= 1;
        case 73:
        case 74:
          return ToolMaterial.MiningLevel >= 2;
        case 129:
        case 133:
          return ToolMaterial.MiningLevel >= 2;
      }

      if (block.Material == BlockMaterial.Rock)
      {
        return true;
      }

      if (block.Material == BlockMaterial.IronDoor || block.Material == BlockMaterial.Iron ||
          block.Material == BlockMaterial.Anvil)
      {
        return true;
      }

      return base.CanHarvestBlock(block);
    }

    public override float GetStrengthVsBlock(Block.Block block)
    {
      // A null block skips the efficiency checks and is passed on to the base implementation.
      if (block != null)
      {
        if (block.Material == BlockMaterial.Rock ||
            block.Material == BlockMaterial.Iron ||
            block.Material == BlockMaterial.IronDoor ||
            block.Material == BlockMaterial.Anvil ||
            BlocksEffectiveAgainst.Contains(block.Id))
        {
          return ToolMaterial.EfficiencyOnProperMaterial; 
        }
      }

      return base.GetStrengthVsBlock(block);
    }

    public override Vector3 HandViewItemCorrectionPosition
    {
      get { return new Vector3(0f, 0.5f, 0f); }
    }

    public override Vector3 HandViewItemCorrectionRotate
    {
      get { return new Vector3(-20f, -45f, -180f); }
    }

    public override Vector3 HandViewItemCorrectionScale
    {
      get { return Vector3.one * 2f; }
    }

    public override Vector3 EnemyItemOffset
    {
      get { return new Vector3(0f, -0.64f, 0.25f); }
    }

    public override Vector3 EnemyItemCorrectionRotate
    {
      get { return new Vector3(90f, -180f, 0f); }
    }

    public override Vector3 ArmorWindowItemOffset
    {
      get { return new Vector3(0f, -0.65f, 0.4f); }
    }

    public override Vector3 ArmorWindowItemCorrectionRotate
    {
      get { return new Vector3(90f, -180f, 0f); }
    }
  }
}
