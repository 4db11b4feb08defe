/*
 * Gathers the parts of the player model prefab (animator, particle effects, weapon slot, pumpkin
 * head and the per-limb armor pieces) and exposes them to other view code. Child objects are bound
 * into the Specify-marked fields by their paths. The constructor then uses them to take the
 * animator's object as the model and to group the armor pieces by ArmorType into ArmorModels. Init
 * and ResetSubscription add and remove a relay that passes the model's hit-block animation event
 * on to the outer event handler. PutOnPumpkin and SetPlayerModelSkin change the head mesh and the
 * body texture at run time.
 */
using System.Collections.Generic;
using Planet.Enums;
using Planet.Model.Map;
using Planet.Tools;
using Planet.View.Game.Toolbox.ArmorWindow.Components;
using UnityEngine;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Entity
{
    public class PlayerBody : TestableComponent, IPlayerBody
    {
        private readonly GameObject _playerModel;

        [Specify] 
        private Animator _animator;

        [Specify] 
        private AnimationEventHandler _animationEventHandler;

        [Specify("player")] 
        private AnimationEventHandler _playerModelAnimationEventHandler;

        [Specify("FireParticle")]
        private GameObject _burningParticle;

        [Specify("model/Dummy_body/Dummy_HEAD")]
        private GameObject _head;

        [Specify("BubblesParticle")]
        private ParticleSystem _bubblesParticle;

        [Specify("StatusEffect")]
        private ParticleSystem _statusEffect;

        [Specify("StatusEffect")]
        private Renderer _statusRenderer;
        
        [Specify("EatingParticle")]
        private ParticleSystem _eatingEffect;

        [Specify("EatingParticle")]
        private Renderer _eatingRenderer;

        [Specify("player")]
        private readonly VisibilityChecker _visibilityChecker;

        [Specify("player")] 
        private SkinnedMeshRenderer _bodyRenderer;

        [Specify("model/Dummy_body/ArmorChestplate", CreateIfMissing = true)]
        private ArmorModel _chestPlate;

        [Specify("model/Dummy_body/Dummy_Rarm/Weapon")]
        private MeshRenderer _itemRenderer;

        [Specify("player")] 
        private SkinnedMeshRenderer _modelMeshRenderer;

        [Specify("model/Dummy_body/Dummy_HEAD/ArmorHelmet", CreateIfMissing = true)]
        private ArmorModel _helmet;

        [Specify("model/Dummy_body/Dummy_Larm/ArmorShoulder", CreateIfMissing = true)]
        private ArmorModel _lArm;

        [Specify("model/Dummy_body/Dummy_Lleg/ArmorBoot", CreateIfMissing = true)]
        private ArmorModel _lBoot;

        [Specify("model/Dummy_body/Dummy_Lleg/ArmorLeggings", CreateIfMissing = true)]
        private ArmorModel _lLeggings;

        [Specify("model/Dummy_body/Dummy_HEAD/Pumpkin", CreateIfMissing = true)]
        private ArmorModel _pumpkinHead;

        [Specify("model/Dummy_body/Dummy_Rarm/ArmorShoulder", CreateIfMissing = true)]
        private ArmorModel _rArm;

        [Specify("model/Dummy_body/Dummy_Rleg/ArmorBoot", CreateIfMissing = true)]
        private ArmorModel _rBoot;

        [Specify("model/Dummy_body/Dummy_Rleg/ArmorLeggings", CreateIfMissing = true)]
        private ArmorModel _rLeggings;

        [Specify("model/Dummy_body/Dummy_Rarm/Weapon")]
        private MeshFilter _weaponFilter;

        [Specify("model/Dummy_body/Dummy_Rarm/Weapon")]
        private MeshRenderer _weaponRenderer;

        [Specify("model/Dummy_body/Dummy_Rarm/Weapon")]
        private GameObject _weaponGameObject;

        [Specify("model/Dummy_body/Dummy_HEAD/Pumpkin")]
        private MeshRenderer _pumpkinRenderer;

        [Specify("model/Dummy_body/Dummy_HEAD/Pumpkin")]
        private MeshFilter _pumpkinFilter;

		/// <summary>
		/// The constructor body reads _animator, so the Specify fields must already be bound when
		/// it runs. The animator's object becomes PlayerModel, which the death view shows and
		/// hides.
		/// </summary>
		public PlayerBody([Resource("Prefabs/Entity/PlayerModel", ScenePath = "Player")] TestableGameObject obj) : base(obj)
        {
            _playerModel = _animator.gameObject;
            // Zeroes the local offset so the model sits exactly at its parent's origin.
            obj.Transform.LocalPosition = Vector3.zero;
            // Each ArmorType maps to every piece drawn for it: Boots and Leggins to their left and
            // right pieces, Helmet to one piece, and ChestPlate to the chest plate plus both
            // shoulders, so one chestplate toggles three models. The pumpkin head is not in this
            // map, so loops over ArmorModels leave it untouched.
            var dictionary = new Dictionary<ArmorType, ArmorModel[]>();
            dictionary.Add(ArmorType.Boots, new[] {LBoot, RBoot});
            dictionary.Add(ArmorType.Helmet, new[] {Helmet});
            dictionary.Add(ArmorType.ChestPlate, new[] {ChestPlate, LArm, RArm});
            dictionary.Add(ArmorType.Leggins, new[] {LLeggings, RLeggings});
            ArmorModels = dictionary;
        }

        public SkinnedMeshRenderer ModelMeshRenderer => _modelMeshRenderer;

        /// <summary>
        /// Relays the hit-block event raised by the model's own handler to the handler exposed as
        /// AnimationEventHandler, so listeners need to subscribe to only one of them.
        /// </summary>
        private void PlayerModelAnimationEventHandlerOnHitTargetBlock()
        {
            AnimationEventHandler.OnHitTargetBlock();
        }

        /// <summary>
        /// Each call adds one more subscription, so pair every Init with ResetSubscription. If the
        /// player child has no handler, nothing is relayed.
        /// </summary>
        public void Init()
        {
            if (_playerModelAnimationEventHandler != null)
            {
                _playerModelAnimationEventHandler.HitTargetBlock += PlayerModelAnimationEventHandlerOnHitTargetBlock;
            }
        }

        /// <summary>
        /// Removes the relay added by Init. Removing a handler that was never added has no effect.
        /// </summary>
        public void ResetSubscription()
        {
            if (_playerModelAnimationEventHandler != null)
            {
                _playerModelAnimationEventHandler.HitTargetBlock -= PlayerModelAnimationEventHandlerOnHitTargetBlock;
            }
        }

        public AnimationEventHandler AnimationEventHandler => _animationEventHandler;

        public Animator Animator => _animator;

        public Dictionary<ArmorType, ArmorModel[]> ArmorModels { get; private set; }

        public SkinnedMeshRenderer BodyRenderer => _bodyRenderer;

        public ParticleSystem BubblesParticle => _bubblesParticle;

        public GameObject BurningParticle => _burningParticle;

        public ArmorModel ChestPlate => _chestPlate;

        public ParticleSystem EatingEffect => _eatingEffect;

        public Renderer EatingRenderer => _eatingRenderer;

        public GameObject Head => _head;

        public ArmorModel Helmet => _helmet;

        public MeshRenderer ItemRenderer => _itemRenderer;

        public ArmorModel LArm => _lArm;

        public ArmorModel LBoot => _lBoot;

        public ArmorModel LLeggings => _lLeggings;

        public GameObject PlayerModel => _playerModel;

        public ArmorModel PumpkinHead => _pumpkinHead;

        /// <summary>
        /// Write-only: it replaces the pumpkin renderer's material.
        /// </summary>
        public Material PumpkinMaterial
        {
            set { _pumpkinRenderer.material = value; }
        }

        public ArmorModel RArm => _rArm;

        public ArmorModel RBoot => _rBoot;

        public ArmorModel RLeggings => _rLeggings;

        public ParticleSystem StatusEffect => _statusEffect;

        public Renderer StatusRenderer => _statusRenderer;

        public VisibilityChecker VisibilityChecker => _visibilityChecker;

        public MeshFilter WeaponFilter => _weaponFilter;

        public GameObject WeaponGameObject => _weaponGameObject;

        public MeshRenderer WeaponRenderer => _weaponRenderer;

        /// <summary>
        /// Always sets the pumpkin's visibility, but builds its mesh from meshData at most once.
        /// The build happens only when putting it on, with data given, and while the filter has no
        /// shared mesh yet. Later calls keep the first mesh.
        /// </summary>
        public void PutOnPumpkin(bool isPutOn, IMeshData meshData = null)
        {
            _pumpkinHead.Obj.SetActive(isPutOn);
            if (!isPutOn || meshData == null || _pumpkinFilter.sharedMesh != null)
            {
                return;
            }

            var pumpkinMesh = new Mesh();
            // No renderer is passed, so only the mesh is filled. Normals are recomputed next so
            // the new mesh lights correctly.
            meshData.ToMesh(pumpkinMesh, (MeshRenderer) null);
            pumpkinMesh.RecalculateNormals();
            _pumpkinFilter.sharedMesh = pumpkinMesh;
        }

        /// <summary>
        /// Reading Renderer.material gives this renderer its own material instance, so the texture
        /// and offset change this body and not other objects sharing the material.
        /// </summary>
        public void SetPlayerModelSkin(Texture2D texture, Vector2 textureOffset)
        {
            _bodyRenderer.material.mainTexture = texture;
            _bodyRenderer.material.mainTextureOffset = textureOffset;
        }
    }
}
