/*
 * Drives a mob's skinned model from the server's entity state, on top of the map-entity move
 * playback. Initialize places the view, clears the highlight and the flash, restores the default
 * shader, revives the mob and then applies the entity info, which can hide the model, kill the mob
 * or start an animation. The mob's Dead flag is shared state: Die sets it, and attack and movement
 * triggers, the light tint and mob animations are skipped while it is set. Each frame the damage
 * flash fades before the base class advances the move.
 */
using System.Collections.Generic;
using Planet.Model.Entity;
using Planet.Model.Options;
using Planet.Tools;
using protocol;
using UnityEngine;
using Uniject;
using Uniject.Impl;
using Uniject.Interface;

namespace Planet.View.Entity
{
    /// <summary>
    /// Base of the mob views: a skinned model under "Model" with its animator, light tint,
    /// highlight outline, damage flash, the server's mob animation and the death pose.
    /// </summary>
    public abstract class MobEntityView : MapEntityView, IMobEntityView
    {
        /// <summary>
        /// Shader.Find looks these names up at construction; the outline shader must expose the
        /// float property named below.
        /// </summary>
        private const string DefaultShaderPath = "Custom/Masked Tint";
        private const string OutlineShaderPath = "Custom/Outline Tint";
        private const string OutlineWidthProperty = "_Outline";

        /// <summary>
        /// Length of the death pose in milliseconds; the mob is removed after it.
        /// </summary>
        private const int DieAnimationDuration = 1000;

        /// <summary>
        /// Length of the red damage flash in seconds.
        /// </summary>
        private const float DamageFlashTime = 0.5f;

        /// <summary>
        /// The renderer, animator and visibility checker are all taken from the "Model" child of
        /// the prefab.
        /// </summary>
        [Specify("Model")]
        private SkinnedMeshRenderer _modelRenderer;

        [Specify("Model")]
        private Animator _animator;

        [Specify("Model")]
        private VisibilityChecker _visibilityChecker;

        private readonly IMobEntity _mob;
        private Color _lightColor = Color.white;
        /// <summary>
        /// Seconds of damage flash left; above zero it blocks SetColor from overwriting the flash
        /// colour.
        /// </summary>
        private float _damageFlashLeft;
        /// <summary>
        /// Mirrors which shader is on the model so SetHighlight swaps shaders only on a change.
        /// </summary>
        private bool _highlightState;

        protected MobEntityView(TestableGameObject obj, IMobEntity mob, ISetupProtocolSettings protocolSettings,
            IUnityEventService eventService)
            : base(obj, mob, protocolSettings, eventService)
        {
            _mob = mob;
            DefaultShader = Shader.Find(DefaultShaderPath);
            OutlineShader = Shader.Find(OutlineShaderPath);
            // These handlers set the entity's IsVisible from the engine's view culling and are
            // removed again in Release.
            _visibilityChecker.Visible += VisibilityCheckerOnVisible;
            _visibilityChecker.Invisible += VisibilityCheckerOnInvisible;
        }

        /// <summary>
        /// Shader of the model when it is not highlighted.
        /// </summary>
        protected Shader DefaultShader { get; set; }

        /// <summary>
        /// Shader of the model while it is highlighted as a target.
        /// </summary>
        protected Shader OutlineShader { get; set; }

        protected Animator Animator
        {
            get { return _animator; }
        }

        public IMobEntity Mob
        {
            get { return _mob; }
        }

        public Vector3 ModelScale
        {
            get { return _modelRenderer.transform.localScale; }
            set { _modelRenderer.transform.localScale = value; }
        }

        public SkinnedMeshRenderer ModelRenderer
        {
            get { return _modelRenderer; }
        }

        public override void Initialize(long id, pMapPosition mapPosition, pMapEntity mapEntity)
        {
            base.Initialize(id, mapPosition, mapEntity);
            _highlightState = false;
            _damageFlashLeft = 0f;
            // Clears any outline left from earlier use of this view before the mob is revived and
            // its info applied.
            ModelRenderer.material.shader = DefaultShader;
            Resurrect();
            UpdateEntityInfo(id, mapEntity);
        }

        /// <summary>
        /// Hunger, wool, status effects, health and the animation the server plays for the mob.
        /// </summary>
        public override void UpdateEntityInfo(long id, pMapEntity mapEntity)
        {
            var breedable = _mob as IBreedableMobEntity;
            if (breedable != null && mapEntity.is_hungrySpecified)
                breedable.IsHungry = mapEntity.is_hungry;

            var sheep = _mob as ISheepMob;
            if (sheep != null)
                sheep.WoolEnabled = !mapEntity.is_sheared;

            if (mapEntity.status_effects != null)
                EnableRenderer(!HasEffect(mapEntity.status_effects.status_effects, pStatusEffectType.INVISIBILITY));

            // Die runs once per death: the Dead check keeps repeated zero-health updates from
            // tilting the model again.
            if (mapEntity.healthSpecified && mapEntity.health <= 0 && !_mob.Dead)
                Die();

            if (mapEntity.mob_animationSpecified)
                PlayMobAnimation(mapEntity.mob_animation);
        }

        public void Die()
        {
            _mob.Dead = true;
            ResetMovement();
            // Turns the outline off so a dead mob cannot stay highlighted as a target.
            SetHighlight(false, 0f);
            // An inactive or disabled animator is skipped, here and in the other animator calls.
            if (_animator.isActiveAndEnabled)
            {
                _animator.SetBool("IsMoving", false);
                _animator.SetBool("IsDead", true);
            }
            // The model falls on its side.
            Obj.Transform.Rotation = Obj.Transform.Rotation * Quaternion.Euler(0f, 0f, 90f);
        }

        public void Resurrect()
        {
            // Setting the stored rotation undoes the 90 degree tilt Die applied; a living mob
            // keeps its current rotation.
            if (_mob.Dead)
                Obj.Transform.Rotation = Quaternion.Euler(_mob.Rotation);
            _mob.Dead = false;
            if (_animator.isActiveAndEnabled)
                _animator.SetBool("IsDead", false);
        }

        public int GetDurationDieAnimation()
        {
            return DieAnimationDuration;
        }

        public void SetHighlight(bool state, float size)
        {
            // The width is applied on every call with true, so the size can change while the
            // outline is already on.
            if (state)
                ModelRenderer.material.SetFloat(OutlineWidthProperty, size);
            if (_highlightState == state)
                return;
            _highlightState = state;
            ModelRenderer.material.shader = state ? OutlineShader : DefaultShader;
        }

        public void AttackAnimation()
        {
            if (_animator.isActiveAndEnabled && !_mob.Dead)
                _animator.SetTrigger("Attack");
        }

        /// <summary>
        /// Dead mobs keep the colour they died with.
        /// </summary>
        public override void SetColor(byte lightLevel, Color color)
        {
            base.SetColor(lightLevel, color);
            _lightColor = color;
            // A running flash keeps its red; the stored light colour is still updated, and the
            // flash fades back to it.
            if (!_mob.Dead && _damageFlashLeft <= 0f)
                ModelRenderer.material.color = color;
        }

        /// <summary>
        /// The model turns red and comes back to the given colour over the flash time.
        /// </summary>
        public override void VisualizeDamage(Color color)
        {
            _lightColor = color;
            // Restarts the flash at full length even when one is already running.
            _damageFlashLeft = DamageFlashTime;
            ModelRenderer.material.color = Color.red;
        }

        public override void UnityEventServiceOnUpdate()
        {
            if (_damageFlashLeft > 0f)
            {
                _damageFlashLeft -= Time.deltaTime;
                // With 0.25 s left the factor is 0.25 / 0.5 = 0.5, halfway between the light
                // colour and red; once the time reaches zero the light colour is set exactly.
                ModelRenderer.material.color = _damageFlashLeft > 0f
                    ? Color.Lerp(_lightColor, Color.red, _damageFlashLeft / DamageFlashTime)
                    : _lightColor;
            }
            base.UnityEventServiceOnUpdate();
        }

        public override IList<IReleasable> Release()
        {
            // The handlers are removed before the base destroys the object.
            _visibilityChecker.Visible -= VisibilityCheckerOnVisible;
            _visibilityChecker.Invisible -= VisibilityCheckerOnInvisible;
            return base.Release();
        }

        /// <summary>
        /// Shows or hides the model while the object stays in place (an invisible mob still moves).
        /// </summary>
        protected virtual void EnableRenderer(bool state)
        {
            ModelRenderer.enabled = state;
        }

        protected override void OnMovementStarted()
        {
            if (_animator.isActiveAndEnabled && !_mob.Dead)
                _animator.SetBool("IsMoving", true);
        }

        protected override void OnMovementCompleted()
        {
            if (_animator.isActiveAndEnabled)
                _animator.SetBool("IsMoving", false);
        }

        /// <summary>
        /// The animator's state follows the name of the server's animation.
        /// </summary>
        protected virtual void PlayMobAnimation(pMobAnimation animation)
        {
            if (!_animator.isActiveAndEnabled || _mob.Dead)
                return;
            // IsRunning is set for every animation, so any value other than RUNNING clears it.
            _animator.SetBool("IsRunning", animation == pMobAnimation.RUNNING);
            switch (animation)
            {
                case pMobAnimation.IDLE1:
                    _animator.Play("Idle1");
                    break;
                case pMobAnimation.IDLE2:
                    _animator.Play("Idle2");
                    break;
                case pMobAnimation.EATING:
                    _animator.Play("Eating");
                    break;
                case pMobAnimation.JUMP:
                    _animator.Play("Jump");
                    break;
                case pMobAnimation.AIMING:
                    _animator.SetBool("IsAiming", true);
                    break;
                case pMobAnimation.SWELLING:
                    _animator.Play("Swelling");
                    break;
                case pMobAnimation.SITTING:
                    _animator.Play("Sitting");
                    break;
            }
        }

        /// <summary>
        /// Returns false for a null list; one matching entry is enough.
        /// </summary>
        private static bool HasEffect(List<pStatusEffect> effects, pStatusEffectType type)
        {
            if (effects == null)
                return false;
            for (int i = 0; i < effects.Count; i++)
            {
                if (effects[i].type == type)
                    return true;
            }
            return false;
        }
    }
}
