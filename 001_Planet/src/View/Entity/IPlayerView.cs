/*
 * Player view facade. It combines camera control (field of view, far clip, third-person distance
 * and ray casting from screen or viewport points), body animations and particles, the held item,
 * armor, skin and light, and death and respawn state. Initialize takes the environment controller.
 * Listeners learn of block hits, camera moves, jumps, grounding, step sounds, bow shots, transform
 * changes and application focus through events. Many members share their signatures with
 * IAnimationView, IPlayerMove and IEntityView, so handlers written for those contracts fit here
 * too.
 */
using System;
using System.Collections.Generic;
using Planet.Enums.View;
using Planet.Tools.Map;
using protocol;
using UnityEngine;
using Uniject;
using Uniject.Interface;
using Planet.Controller.Environment;
using Planet.Model.Map.Item;
using Planet.Model.Map.Block;

namespace Planet.View.Entity
{
    public interface IPlayerView : IReleasable
    {
        void            AttackAnimation();
        void            BlockWithPlayerChanged();
        void            BowAnimation();
        void            BuildAnimation(bool once);
        /// <summary>
        /// Same signature as IEntityView.CalcPotionLiquidColor, but declared directly because
        /// IPlayerView does not extend IEntityView.
        /// </summary>
        Color32         CalcPotionLiquidColor(IList<pStatusEffect> effects);
        void            DigAnimation(bool once);
        void            EatingStart();
        void            EatingStop();
        float           InteractionLength { get; }
        float           HighlightSize { get; }
        void            HideParticles();
        void            Initialize(IEnvironmentController environmentController);
        void            Look(Quaternion rotation);
        void            PlayBubblesParticle();
        void            PlayStatusEffectWithColor(Color color);
        void            ResetSubscription();
        void            ResetEffects();
        void            RestoreCameraPosition(Vector3 eyeOffset);
        /// <summary>
        /// Takes a screen position, like Unity's Camera.ScreenPointToRay.
        /// </summary>
        Ray             ScreenPointToRay(Vector3 position);
        void            SetBurningParticle(bool isBurning);
        void            SetCurrentItem(ItemStack itemStack);
        void            SetPlayerModelSkin(Texture2D texture, Vector2 textureOffset);
        void            SetFarClip(float fogDistance);
        /// <summary>
        /// The field of view is an int here; immediate is a separate flag.
        /// </summary>
        void            SetFieldOfView(int value, bool immediate);
        void            SetLight(byte lightLevel);
        void            SetPosition(Vector3 value);
        void            SetThirdCameraDistance(int value);
        void            ShowParticles();
        void            StartDieAnimation();
        void            StopBubblesParticle();
        void            StopDigAnimation();
        void            StopStatusEffect();
        void            TryToLaunchArrow();
        void            CancelShooting();
        void            TwitchCamera();
        void            UpdateArmor(ItemStack[] armors);
        void            UpdateCamera();
        void            UpdateSkin();
        /// <summary>
        /// Takes viewport coordinates, like Unity's Camera.ViewportPointToRay; for example, (0.5,
        /// 0.5) is the centre of the view.
        /// </summary>
        Ray             ViewportPointToRay(Vector3 position);
        /// <summary>
        /// isSneaking defaults to false, as in IAnimationView.WalkAnimation.
        /// </summary>
        void            WalkAnimation(bool state, bool isSneaking = false);
        bool            CanInteract(Vector3 position);

        event Action                                                        AnimationBlockHit;
        event Action<Vector3>                                               CameraPositionChange;
        event Action                                                        Jumped;
        event Action                                                        Grounded;
        event Action<BlockData>                                             PlayStepSound;
        /// <summary>
        /// One float argument, the same shape as IAnimationView.ShootWithBow.
        /// </summary>
        event Action<float>                                                 ShootWithBow;
        /// <summary>
        /// Resolves to this namespace's seven-argument delegate and has the same shape as
        /// IPlayerMove.TransformChanged, so a handler from one fits the other unchanged.
        /// </summary>
        event Action<Vector3, float, float, long, bool, bool?, pMovementType?>    TransformChanged;
        event Action<bool>                                                  ApplicationFocus;

        AudioListener       AudioListener { get; }
        ITransform          Body { get; }
        ITransform          Camera { get; }
        bool                Enabled { get; set; }
        ITransform          Head { get; }
        bool                Invisibility { get; set; }
        bool                IsCameraAnimated { get; }
        bool                IsFreeHand { get; }
        bool                IsEating { get; }
        bool                IsPlayingBowAnimation { get; }
        bool                IsWalk { get; }
        bool                Respawning { get; set; }
        ItemStack           ItemStack { get; }
        /// <summary>
        /// Same Vector3i type and accessors as IPlayerDeath.KillerPosition.
        /// </summary>
        Vector3i            KillerPosition { get; set; }
        /// <summary>
        /// Same PlayerViewMode type as IAnimationView.PlayerMode, but read-only under a different
        /// name.
        /// </summary>
        PlayerViewMode      PlayerCameraMode { get; }
        Vector3             ServerPosition { get; }
        bool                NauseaEffect { get; set; }

        void                Reset();
        void                SetHandItemVisible(bool state);
    }
}
