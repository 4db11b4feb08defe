/*
 * Contract for an enemy entity view built on the map-entity, releasable and testable contracts.
 * Init sets it up from an EnemyInfo. It exposes its IEnemy model, mesh, skinned renderer,
 * transform and a settable color. Die, Resurrect and the Dead flag cover the death cycle. The
 * remaining methods drive skin, armor, highlight, particles, status effects, nickname visibility
 * and renderer state.
 */
using System;
using Planet.Model.Entity;
using Planet.Model.Network.Multiplayer;
using Planet.Enums;
using protocol;
using UnityEngine;
using Uniject;
using Uniject.Interface;

namespace Planet.View.Entity
{
    public interface IEnemyView : IMapEntityView, IReleasable, ITestableComponent
    {
        void                    Init(EnemyInfo info);
        void                    Update();

        void                    SetSkin(int newSkinId);
        void                    SetHighlight(bool state);
        void                    DigAnimation(bool once);

        /// <summary>
        /// Takes an ActionType with a weapon id and short metadata, so one entry point covers the
        /// different kinds of action.
        /// </summary>
        void                    Action(ActionType action, int weaponId, short metaData);

        IEnemy                  Enemy { get; }
        Mesh                    Mesh { get; }
        SkinnedMeshRenderer     ModelRenderer { get; }
        Color                   Color { get; set; }
        ITransform              Transform { get; }
        bool                    Dead { get; }

        /// <summary>
        /// The callback is System.Action&lt;T&gt; typed on IEnemyView, so it is handed an enemy
        /// view.
        /// </summary>
        void                    Die(Action<IEnemyView> showSoul);
        void                    WearArmor(pArmor armor, bool renderersEnabled);
        /// <summary>
        /// The renderer flag matches the one WearArmor takes, so armor and body can be restored in
        /// the same state.
        /// </summary>
        void                    Resurrect(bool entityRenderersEnabled);
        void                    BurningParticle(bool state);
        void                    PlayBubblesParticle();
        void                    PlayBowShot();
        void                    PlayThrowing();
        void                    EnableRenderer(bool state);
        void                    PlayStatusEffectWithColor(Color color);
        void                    StopStatusEffect();
        void                    SetNickNameVisible(bool isVisible);
    }
}
