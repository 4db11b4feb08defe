/*
 * Base entity view contract: a Grounded event, a settable next position and rotation, and
 * CalcPotionLiquidColor, which turns a list of protocol status effects into one Color32.
 */
using System;
using System.Collections.Generic;
using protocol;
using UnityEngine;
using Uniject;

namespace Planet.View.Entity
{
    public interface IEntityView : ITestableComponent
    {
        event Action Grounded;
        Vector3 NextPosition { get; set; }
        Vector3 NextRotation { get; set; }
        
        Color32 CalcPotionLiquidColor(IList<pStatusEffect> effects);
    }
}
