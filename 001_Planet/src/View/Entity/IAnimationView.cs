/*
 * Contract for an animated player view. It has start and stop calls for build, dig, attack, eat
 * and bow animations, toggles for particles and status effects, and updates for armor, skin and
 * light level. Read-only flags such as IsWalk, IsEating and IsPlayingBowAnimation report what is
 * playing. Three events report animation moments to subscribers. Init takes the environment
 * controller, Reset is its counterpart, and release comes from IReleasable.
 */
using System;
using Planet.Enums.View;
using Planet.Model.Map.Item;
using Uniject.Interface;
using UnityEngine;

namespace Planet.View.Entity
{
    public interface IAnimationView : IReleasable
    {
        void                        BuildAnimation(bool once);
        void                        DigAnimation(bool once);
        void                        AttackAnimation();
        void                        EatAnimation();
        void                        BowAnimation();
        
        void                        HideParticles();
        void                        ShowParticles();
        void                        SetBurningParticle(bool isburning);

        void                        StopBuildAnimation();
        void                        StopDigAnimation();
        void                        StopEatAnimation();
        void                        StopBowAnimation();
        void                        StopAllAnimations();

        void                        StopBubblesParticle();
        void                        StopStatusEffect();

        void                        TryToLaunchArrow();
        /// <summary>
        /// isSneaking defaults to false, so a call with one argument requests the ordinary walk.
        /// </summary>
        void                        WalkAnimation(bool state, bool isSneaking = false);

        void                        SetVisionMode(bool isVisible);
        /// <summary>
        /// This Action has no type arguments, and the namespace declares only six- to
        /// eight-argument delegates, so it is System.Action.
        /// </summary>
        event Action                AnimationHitTargetBlock;
        event Action                AnimationWalk;
        /// <summary>
        /// The single float argument resolves to System.Action&lt;T&gt;.
        /// </summary>
        event Action<float>         ShootWithBow;
        
        PlayerViewMode PlayerMode { get; }
        bool           Enabled    { get; set; }
        bool           IsWalk     { get; }
        bool           IsPlayingBowAnimation { get; }
        bool           IsEating   { get; }
        bool           Invisibility { get; set; }

        ItemStack      ItemStack  { get; set; }

        void           ChangeArmor(ItemStack[] armors);
        void           ChangeLightLevel(byte lightLevel);
        void           PlayBubblesParticle();
        void           PlayStatusEffectWithColor(Color color);
        void           UpdateSkin();
        /// <summary>
        /// The controller type is fully qualified because no using directive here imports
        /// Planet.Controller.Environment.
        /// </summary>
        void           Init(Planet.Controller.Environment.IEnvironmentController environmentController);
        void           Reset();
    }
}
