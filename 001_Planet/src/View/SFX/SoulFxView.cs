/*
 * Plays an enemy's death effect: optionally a ray burst shaped by the enemy mesh and a translucent
 * copy of the mesh that rises and fades, then the enemy gets the corpse shader and fades out.
 * Timed steps go on two launchers, and KillTween stops only the first of them. After five seconds
 * SoulDestroy reports the enemy id and this instance. Instances are pooled: OnGetFromPool
 * activates one, and OnPutToPool removes the mesh copies, deactivates it and kills the fade tween.
 */
using System;
using DG.Tweening;
using Planet.Controller;
using Planet.Tools.Pool;
using Planet.View.Entity;
using Planet.View.Game.Shared;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.SFX
{
    public class SoulFxView : RuntimeInstantiatedItem, ISoulFxView, IPoolable
    {
        public event Action<long, SoulFxView> SoulDestroy;

        /// <summary>
        /// _delayedStartLauncher holds only the enemy fade step; _particlesLauncher holds the ray,
        /// soul-rise and destroy steps.
        /// </summary>
        private readonly IDelayedStartLauncher _delayedStartLauncher;
        private readonly IDelayedStartLauncher _particlesLauncher;

        [Specify("Rays")]
        private readonly ParticleSystem _raysParticleSystem;
        [Specify("Soul/Particles")]
        private readonly ParticleSystem _soulParticles;

        [Specify("Soul")]
        private readonly Transform _soulTransform;
        /// <summary>
        /// Only this material's shader is used, put onto the enemy's own material.
        /// </summary>
        private readonly Material _corpseMaterial;
        private readonly Material _soulMaterial;
        
        /// <summary>
        /// The enemy fade tween, kept so KillTween and OnPutToPool can stop it.
        /// </summary>
        private Tweener _tween;

        public SoulFxView(
            [Resource("Prefabs/Entity/Soul", ScenePath = "Entities/Souls")] TestableGameObject obj, 
            [Resource("Materials/Entity/Corpse")] Material corpseMaterial,
            [Resource("Materials/Entity/Soul")] Material soulMaterial,
            IDelayedStartLauncher delayedStartLauncher,
            IDelayedStartLauncher particlesLauncher) : base(obj)
        {
            _corpseMaterial = corpseMaterial;
            _soulMaterial = soulMaterial;
            _delayedStartLauncher = delayedStartLauncher;
            _particlesLauncher = particlesLauncher;
            // Starts inactive until taken from the pool.
            Obj.SetActive(false);
        }

        public void ShowEnemySoul(IEnemyView enemyView, bool isShowSoul = true)
        {
            // Without a soul, rays and mesh copy are skipped; the enemy still gets the corpse
            // shader, fades after 1 ms and is reported destroyed at 5000 ms.
            if (isShowSoul)
            {
                Obj.Transform.Position = enemyView.Enemy.Position;
                Obj.Transform.Rotation = Quaternion.Euler(enemyView.Enemy.Rotation);

                var mesh = enemyView.Mesh;

                // The shape module is a handle, so setting its mesh writes into the particle
                // system and rays come from the enemy's body.
                var shape = _raysParticleSystem.shape;
                shape.mesh = mesh;
                _raysParticleSystem.transform.rotation = enemyView.ModelRenderer.transform.rotation;
                _raysParticleSystem.transform.position = enemyView.ModelRenderer.transform.position;
                _raysParticleSystem.gameObject.SetActive(true);

                // Alpha 0.5 is set on the loaded material, then copied so each soul fades its own
                // material.
                _soulMaterial.color = new Color(_soulMaterial.color.r, _soulMaterial.color.g, _soulMaterial.color.b, 0.5f);
                var soulMaterial = new Material(_soulMaterial);

                // OnPutToPool finds and destroys this child by its MeshRenderer.
                var soulPart = new GameObject();
                var m = mesh;
                soulPart.transform.parent = _soulTransform;
                soulPart.AddComponent<MeshFilter>().sharedMesh = m;
                soulPart.AddComponent<MeshRenderer>().sharedMaterial = soulMaterial;

                soulPart.transform.position = enemyView.Transform.LocalPosition;
                soulPart.transform.rotation = enemyView.Transform.Rotation;
                soulPart.transform.localScale = enemyView.Transform.LocalScale;

                // The soul particle box is sized and centred on the enemy renderer's world bounds.
                _soulParticles.transform.localScale = enemyView.ModelRenderer.bounds.size;
                _soulParticles.transform.rotation = Quaternion.Euler(enemyView.Enemy.Rotation);
                _soulParticles.transform.position = enemyView.ModelRenderer.bounds.center;

                // Rays hide after one particle lifetime, seconds turned into milliseconds: 1.5 s
                // gives 1500.
                _particlesLauncher.PerformAction(() => _raysParticleSystem.gameObject.SetActive(false), (int)(_raysParticleSystem.startLifetime * 1000));

                // After 1 s the copy rises 2 units over 6 s, fades to alpha 0 over 4 s, and soul
                // particles start.
                _particlesLauncher.PerformAction(() =>
                {
                    soulPart.transform.DOLocalMoveY(2, 6).SetEase(Ease.Linear);

                    DOTween.To(() => soulMaterial.color, x => soulMaterial.color = x, new Color(soulMaterial.color.r,
                        soulMaterial.color.g, soulMaterial.color.b, 0f), 4);

                    _soulParticles.Play();
                }, 1000);
            }

            enemyView.ModelRenderer.material.shader = _corpseMaterial.shader;

            // After 3000 ms, or 1 ms without a soul, soul particles stop and the enemy fades to
            // alpha 0 over 2 s.
            _delayedStartLauncher.PerformAction(() =>
            {
                _soulParticles.Stop();
                _tween = DOTween.To(() => enemyView.Color, x => enemyView.Color = x, new Color(enemyView.Color.r, enemyView.Color.g, enemyView.Color.b, 0f), 2);
            }, isShowSoul ? 3000 : 1);

            // The destroy notice fires at 5000 ms in both modes.
            _particlesLauncher.PerformAction(() => OnSoulDestroy(enemyView), 5000);
        }

        public void KillTween()
        {
            // Kill(false) stops the tween without jumping to its end value, leaving the enemy's
            // alpha as it is.
            if (_tween != null) _tween.Kill(false);
            // Steps on _particlesLauncher are not stopped here, so the soul rise and the destroy
            // notice still run.
            _delayedStartLauncher.StopAll();
        }
        
        private void OnSoulDestroy(IEnemyView enemyView)
        {
            if (SoulDestroy != null) SoulDestroy(enemyView.Enemy.Id, this);
        }

        public void OnGetFromPool()
        {
            Obj.SetActive(true);
        }

        public void OnPutToPool()
        {
            // Removes the mesh copies made in ShowEnemySoul so a reused instance starts with none.
            var meshes = _soulTransform.GetComponentsInChildren<MeshRenderer>();
            foreach (var mesh in meshes)
                UnityEngine.Object.Destroy(mesh.gameObject);

            Obj.name = "Cached soul";
            Obj.SetActive(false);

            if (_tween != null)
                _tween.Kill(false);
            _tween = null;
        }
    }
}
