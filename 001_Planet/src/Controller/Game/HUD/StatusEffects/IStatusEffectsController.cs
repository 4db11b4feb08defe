/*
 * Declares a widget that is updated from a list of model status effects, exposes an anchor item
 * and can be reparented under a transform.
 */
using System.Collections.Generic;
using Planet.Model.StatusEffects;
using Planet.View.Shared.StatusEffectItem;
using UnityEngine;

namespace Planet.Controller.Game.HUD.StatusEffects
{
  public interface IStatusEffectsController : IWidgetController
  {
    void UpdateStatusEffects(List<StatusEffect> statusEffectsList);
    
    IStatusEffectItem AnchorItem { get; }
    
    void SetParent(Transform parent);
  }
}
