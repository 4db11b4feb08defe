/*
 * Exposes the Unity parts of a rendered player body for other view code to drive. These are the
 * Animator and its event handler, the body, item, weapon, eating and status renderers, particle
 * systems, and armor models. Armor is reachable both through ArmorModels keyed by ArmorType and
 * through one property per part, with separate left and right arms, boots and leggings.
 * PutOnPumpkin and PumpkinMaterial handle the pumpkin head. SetPlayerModelSkin applies a texture
 * with an offset. Init and ResetSubscription complete the set.
 */
using System.Collections.Generic;
using Planet.Enums;
using Planet.Model.Map;
using Planet.Tools;
using UnityEngine;
using Uniject;
using Planet.View.Game.Toolbox.ArmorWindow.Components;

namespace Planet.View.Entity
{
    public interface IPlayerBody : ITestableComponent
    {
        AnimationEventHandler               AnimationEventHandler { get; }
        Animator                            Animator { get; }        
        /// <summary>
        /// Each ArmorType maps to an array, so one armor type can hold several models.
        /// </summary>
        Dictionary<ArmorType, ArmorModel[]> ArmorModels { get; }
        SkinnedMeshRenderer                 BodyRenderer { get; }
        ParticleSystem                      BubblesParticle { get; }
        /// <summary>
        /// Unlike the other effects, which are ParticleSystem components, this one is exposed as a
        /// whole GameObject.
        /// </summary>
        GameObject                          BurningParticle { get; }
        ArmorModel                          ChestPlate { get; }
        ParticleSystem                      EatingEffect { get; }
        Renderer                            EatingRenderer { get; }
        GameObject                          Head { get; }
        ArmorModel                          Helmet { get; }
        MeshRenderer                        ItemRenderer { get; }
        ArmorModel                          LArm { get; }
        ArmorModel                          LBoot { get; }
        ArmorModel                          LLeggings { get; }
        GameObject                          PlayerModel { get; }
        ArmorModel                          PumpkinHead { get; }
        /// <summary>
        /// Write-only; no getter is declared, so callers cannot read the material back through this
        /// contract.
        /// </summary>
        Material                            PumpkinMaterial { set; }
        ArmorModel                          RArm { get; }
        ArmorModel                          RBoot { get; }
        ArmorModel                          RLeggings { get; }
        ParticleSystem                      StatusEffect { get; }
        Renderer                            StatusRenderer { get; }
        VisibilityChecker                   VisibilityChecker { get; }
        MeshFilter                          WeaponFilter { get; }
        GameObject                          WeaponGameObject { get; }
        MeshRenderer                        WeaponRenderer { get; }

        /// <summary>
        /// meshData is optional and defaults to null.
        /// </summary>
        void PutOnPumpkin(bool isPutOn, IMeshData meshData = null);
        void SetPlayerModelSkin(Texture2D texture, Vector2 textureOffset);
        void Init();
        void ResetSubscription();
    }
}
