/*
 * Mob view contract that adds the IMobEntity model, a settable model scale, the skinned renderer,
 * Die and Resurrect, a highlight with a size, an attack animation and the die-animation duration
 * as an int.
 */
using Planet.Model.Entity;
using protocol;
using UnityEngine;
using Uniject;
using Uniject.Interface;

namespace Planet.View.Entity
{
    public interface IMobEntityView : IMapEntityView, IReleasable, ITestableComponent
    {
        IMobEntity              Mob { get; }
        Vector3                 ModelScale { get; set; }
        SkinnedMeshRenderer     ModelRenderer { get; }
        void                    Die();
        void                    Resurrect();
        void                    SetHighlight(bool state, float size);        
        void                    AttackAnimation();
        
        int                     GetDurationDieAnimation();
    }
}
