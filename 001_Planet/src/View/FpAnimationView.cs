/*
 * Drives the first-person hand. It chooses and builds the mesh for the empty hand, a held item or
 * a weapon, and plays the hand's clips by name. It relays the clips' events: hits are raised as an
 * event, eating shows particles, and bow steps swap meshes and start the charge loop. Lighting is
 * applied as vertex colors scaled from the mesh's base colors, or as a material tint for weapons.
 * It also manages particles and a lazily created pumpkin overlay. Init must supply the environment
 * controller before lighting or eat particles can work. The ItemStack setter is the single place
 * where mesh, material, transform and weapon state change together.
 */
using System;
using System.Collections.Generic;
using Planet.Controller;
using Planet.Controller.Environment;
using Planet.Controller.Game.Survival;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Model.Atlas;
using Planet.Model.Entity;
using Planet.Model.Map;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Map.Item;
using Planet.Model.Map.Item.Data;
using Planet.Tools;
using Planet.Tools.Map;
using Planet.View.SFX;
using Planet.View.Entity;
using Uniject;
using Uniject.Interface;
using UnityEngine;
using Component = UnityEngine.Component;
using Object = UnityEngine.Object;
using Color = UnityEngine.Color;

namespace Planet.View
{
    public class FpAnimationView : IAnimationView
    {
        #region animations consts
        private const string BuildAnimationStr = "BuildTool";
        private const string DigAnimationStr = "DigTool";
        private const string EatBeginStr = "EatBegin";
        private const string EatDoStr = "EatDo";
        private const string EatEndStr = "EatEnd";
        private const string WalkAnimationStr = "WalkTool";
        private const string BowBeginStr = "BowBegin";
        private const string BowLoopStr = "BowLoop";
        private const string BowEndStr = "BowEnd";
        #endregion

        #region dependencies
        private readonly IGenericFactory<IPumpkinBlurController> _pumpkinBlurFactory;
        private readonly IAtlasResources _atlasResources;
        private readonly IHandBuilder _handBuilder;
        private readonly IItemBuilder _itemBuilder;
        private readonly IPlayerEntity _playerEntity;
        private readonly IItemSet _itemSet;
        private readonly IPlayer _player;
        private readonly IEatingSfxView _eatingSfxView;
        private readonly IPlayerHand _playerHand;
        private readonly IWeaponModelFactory _weaponModelFactory;
        #endregion

        /// <summary>
        /// The vertex colors of the current hand or item mesh before lighting. ChangeLightLevel
        /// scales these, so they must match the vertex count of the mesh in use.
        /// </summary>
        private Color32[] _baseLighting;
        private int _currentWeaponId;
        private WeaponType _currentWeaponType;
        /// <summary>
        /// The empty-hand mesh created by SetSkin each time the hand is rebuilt.
        /// </summary>
        private Mesh _emptyHandMesh;
        /// <summary>
        /// The last built item mesh. It is destroyed when the next one replaces it.
        /// </summary>
        private Mesh _itemMesh;
        private IPumpkinBlurController _pumpkinBlur;
        private IEnvironmentController _environmentController;
        private bool _isBowFullyCharged;
        private ItemStack _itemStack;

        public FpAnimationView(IPlayerHand playerHand, IHandBuilder handBuilder, IAtlasResources atlasResources,
            IPlayerEntity playerEntity, IItemBuilder itemBuilder, IItemSet itemSet,
            IWeaponModelFactory weaponModelFactory, IPlayer player,
            IGenericFactory<IPumpkinBlurController> pumpkinBlurFactory, IEatingSfxView eatingSfxView)
        {
            PlayerMode = PlayerViewMode.FirstPersonMode;

            _playerHand = playerHand;
            _playerEntity = playerEntity;
            _player = player;
            _atlasResources = atlasResources;
            _itemBuilder = itemBuilder;
            _pumpkinBlurFactory = pumpkinBlurFactory;
            _eatingSfxView = eatingSfxView;

            // The hand, the held item and the hand model each get a fixed scale, position or
            // rotation, tuned for the first-person camera.
            _playerHand.Obj.Transform.LocalScale = new Vector3(240, 240, 240);
            _playerHand.ItemGameObject.transform.localScale = new Vector3(.62f, .62f, .62f);
            _playerHand.ItemGameObject.transform.localPosition = new Vector3(1, -.87f, 1.5f);
            _playerHand.ModelGameObject.transform.localRotation = Quaternion.Euler(0, -80, 0);

            _handBuilder = handBuilder;
            var meshData = _handBuilder.BuildTool();
            meshData.ToMesh(_emptyHandMesh, _playerHand.ModelRenderer);

            if (_playerHand.Animation != null)
            {
                // Putting the build clip on layer 1 gives it priority over layer-0 clips such as
                // walking, so placing blocks shows while walking.
                _playerHand.Animation[BuildAnimationStr].layer = 1;
            }
            // Running the setter with null sets up the empty hand through SetSkin. The null branch
            // does not use _itemSet or _weaponModelFactory, which are only assigned further down.
            ItemStack = null;
            _playerHand.AnimationEventHandler.HitTargetBlock += OnAnimationHitTargetBlock;
            _playerHand.AnimationEventHandler.Eat += OnAnimationEat;
            _playerHand.AnimationEventHandler.BowStepOne += OnAnimationBowStepOne;
            _playerHand.AnimationEventHandler.BowStepTwo += OnAnimationBowStepTwo;

            _itemSet = itemSet;
            _weaponModelFactory = weaponModelFactory;
            // Through SetVisionMode this hides the item object until Init turns it on again.
            Enabled = false;
        }

        private IPumpkinBlurController PumpkinBlur
        {
            // The overlay is created on first use through the factory and kept until Reset or
            // Release.
            get { return _pumpkinBlur ?? (_pumpkinBlur = _pumpkinBlurFactory.Create()); }
        }

        private bool PumpkinBlurIsShown
        {
            // This check never creates the overlay; it reports false when none has been created
            // yet.
            get { return _pumpkinBlur != null && _pumpkinBlur.View.IsShown; }
        }

        #region implemented members

        /// <summary>
        /// Clears eating, bow and walking state so a new or respawned player starts idle. It also
        /// ensures the hand is visible.
        /// </summary>
        public void Init(IEnvironmentController environmentController)
        {
            _environmentController = environmentController;
            WalkAnimation(false);
            Enabled = true;
            _isBowFullyCharged = false;
            IsPlayingBowAnimation = false;
            _player.IsBowPulling = false;
            IsEating = false;
        }

        private void OnAnimationEat()
        {
            // Particles are shown only for food. Illumination is sampled at the block under the
            // center of the player's feet, which needs _environmentController from Init.
            if (ItemStack == null || !(ItemStack.Item is ItemFood)) return;
            var texCoord = ItemStack.Item.GetFace(ItemStack.ItemDamage);
            var illumination = _environmentController.GetBlockIllumination(Vector3i.Unity2MapPosition(new Vector3(
                _player.BoundingBox.Center.x, _player.BoundingBox.MinY, _player.BoundingBox.Center.z)));
            _eatingSfxView.ShowEatenParticles(texCoord, illumination);
        }

        private void OnAnimationHitTargetBlock()
        {
            HandleOnAnimationHitTargetBlock();
        }

        public event Action AnimationHitTargetBlock;

        public event Action AnimationWalk;

        public event Action<float> ShootWithBow;

        public PlayerViewMode PlayerMode { get; protected set; }

        public bool Enabled
        {
            get { return _playerHand.Enabled; }
            // The setter only changes the item object through SetVisionMode, and the getter reads
            // the hand's Enabled flag, so the two do not necessarily match.
            set { SetVisionMode(value); }
        }

        public bool IsWalk { get; private set; }
        public bool IsPlayingBowAnimation { get; private set; }
        public bool IsEating { get; private set; }
        public bool Invisibility { get; set; }

        private void SetSkin()
        {
            var meshData = _handBuilder.BuildTool();
            _emptyHandMesh = new Mesh();
            meshData.ToMesh((_emptyHandMesh), _playerHand.ModelRenderer);
            _playerHand.ModelFilter.sharedMesh = _emptyHandMesh;
            // The unlit colors are cached here so that later light changes scale the original
            // values instead of colors that were already darkened.
            _baseLighting = _emptyHandMesh.colors32;
            _playerHand.ModelGameObject.SetActive(!Invisibility);
        }

        public void BuildAnimation(bool once)
        {
            // A single play uses Once, and holding uses Loop. StopBuildAnimation later turns Loop
            // into Once, so the current cycle finishes instead of being cut off.
            _playerHand.Animation[BuildAnimationStr].wrapMode = once ? WrapMode.Once : WrapMode.Loop;
            _playerHand.Animation.Play(BuildAnimationStr);
        }

        public void ChangeArmor(ItemStack[] armors)
        {
            // The overlay is toggled only when its state differs from whether the first armor
            // entry holds an item with BlockId 86. Calling this again with the same armor
            // therefore does nothing.
            if (PumpkinBlurIsShown != (armors[0] != null && armors[0].Item != null && armors[0].Item.BlockId == 86))
            {
                PumpkinPutOn(!PumpkinBlurIsShown);
            }
        }

        private void PumpkinPutOn(bool isPutOn)
        {
            if (isPutOn)
            {
               PumpkinBlur.ShowView();
            }
            else
            {
                // The field is checked first so that closing never creates an overlay through the
                // lazy getter.
                if (_pumpkinBlur != null)
                {
                    PumpkinBlur.Close(false);
                }
            }
        }

        public void ChangeLightLevel(byte lightLevel)
        {
            if (_environmentController != null)
            {
                var illumination = _environmentController.GetLightIntensityByLightLevel(lightLevel);

                // Weapons share the factory meshes, so they are lit through a material tint. Other
                // items and the empty hand have their own meshes and get per-vertex colors.
                if (!_currentWeaponType.Equals(WeaponType.None))
                {
                    _playerHand.ModelRenderer.material.color = new Color(illumination, illumination, illumination,
                        255);
                }
                else
                {
                    var vertexLighting = new Color32[_playerHand.ModelFilter.sharedMesh.vertexCount];

                    for (var i = 0; i < vertexLighting.Length; i++)
                    {
                        // Only the red channel of each base color is scaled, and the result
                        // becomes a grey. For example, r = 200 at an illumination of 0.5 gives 100
                        // for r, g and b. The cast truncates any fraction.
                        var lightLvl = (byte) (_baseLighting[i].r*illumination);

                        vertexLighting[i] = new Color32(lightLvl, lightLvl, lightLvl, 255);
                    }
                    _playerHand.ModelFilter.sharedMesh.colors32 = vertexLighting;
                }
            }
        }

        public void DigAnimation(bool once)
        {
            _playerHand.Animation[DigAnimationStr].wrapMode = once ? WrapMode.Once : WrapMode.Loop;
            _playerHand.Animation.Play(DigAnimationStr);
        }

        public void PlayBubblesParticle()
        {
            _playerEntity.BubblesParticle.Play();
        }

        public void PlayStatusEffectWithColor(Color color)
        {
            // Turning the effect off first means reactivating it restarts the particle system.
            StopStatusEffect();
            // An invisible player's effect lives 20 seconds instead of 5.
            _playerEntity.StatusEffect.startLifetime =  Invisibility?20 :5;
            _playerEntity.StatusEffect.startColor = color;
            _playerEntity.StatusEffect.gameObject.SetActive(true);
        }

        public void AttackAnimation()
        {
            // An attack is a single run of the dig clip.
            DigAnimation(true);
        }

        public void EatAnimation()
        {
            // The guard stops a repeated call from restarting the begin clip. EatDo is queued to
            // loop after EatBegin until StopEatAnimation.
            if (IsEating)
                return;

            IsEating = true;
            _playerHand.Animation.Play(EatBeginStr);
            _playerHand.Animation[EatDoStr].wrapMode = WrapMode.Loop;
            _playerHand.Animation.PlayQueued(EatDoStr);
        }

        public void BowAnimation()
        {
            if (IsPlayingBowAnimation) return;
            IsPlayingBowAnimation = true;
            _player.IsBowPulling = true;
            // The first bow mesh is shown. The BowStepOne and BowStepTwo clip events then move to
            // the later meshes while BowBegin plays.
            _playerHand.ModelFilter.sharedMesh = _weaponModelFactory[WeaponType.BowStepOne];

            _playerHand.Animation.Play(BowBeginStr);

            // Cleared so a new draw starts from a partial charge until BowStepTwo fires.
            _isBowFullyCharged = false;
        }

        public void HideParticles()
        {
            // The particles stay alive but draw nothing, because the texture scale is set to zero.
            // ShowParticles restores it.
            _playerEntity.StatusEffect.GetComponent<Renderer>().material.mainTextureScale = Vector2.zero;
        }

        public void ShowParticles()
        {
            _playerEntity.StatusEffect.GetComponent<Renderer>().material.mainTextureScale = Vector2.one;
        }

        public void SetBurningParticle(bool isburning)
        {
            if (isburning)
            {
                // Play is called only when stopped, so repeated calls do not restart the fire
                // effect; the same applies to Stop below.
                if (_playerEntity.BurningParticle.isStopped)
                {
                    _playerEntity.BurningParticle.Play();
                }
                return;
            }

            if (_playerEntity.BurningParticle.isPlaying)
            {
                _playerEntity.BurningParticle.Stop();
            }
        }

        public void StopAllAnimations()
        {
            // Build and dig are only switched from Loop to Once, so they finish their current
            // cycle. EatEnd plays even when no eating was in progress.
            StopBuildAnimation();
            StopEatAnimation();
            StopDigAnimation();
            StopBowAnimation();
            WalkAnimation(false);
        }

        public void StopBubblesParticle()
        {
            if(_playerEntity.BubblesParticle.isPlaying)
                _playerEntity.BubblesParticle.Stop();
        }

        public void StopStatusEffect()
        {
            _playerEntity.StatusEffect.gameObject.SetActive(false);
        }
        public void StopBuildAnimation()
        {
            if (_playerHand.Animation[BuildAnimationStr].wrapMode == WrapMode.Loop)
            {
                _playerHand.Animation[BuildAnimationStr].wrapMode = WrapMode.Once;
            }
        }

        public void StopDigAnimation()
        {
            if (_playerHand.Animation[DigAnimationStr].wrapMode == WrapMode.Loop)
            {
                _playerHand.Animation[DigAnimationStr].wrapMode = WrapMode.Once;
            }
        }


        public void StopEatAnimation()
        {
            IsEating = false;
            _playerHand.Animation[EatDoStr].wrapMode = WrapMode.Once;
            _playerHand.Animation.Play(EatEndStr);
            // If the player is still walking, the walk clip is queued after EatEnd so walking
            // resumes when the end clip finishes.
            if (IsWalk)
                _playerHand.Animation.PlayQueued(WalkAnimationStr);
        }

        public void StopBowAnimation()
        {
            // Stopping when no draw is running leaves the mesh and the clips unchanged.
            if (!IsPlayingBowAnimation) return;

            IsPlayingBowAnimation = false;
            _player.IsBowPulling = false;
            // Only the bow gets its idle bow mesh back.
            if (_currentWeaponId == ItemId.Bow)
            {
                _playerHand.ModelFilter.sharedMesh = _weaponModelFactory[WeaponType.Bow];
            }

            // Switching the loop to Once lets it end, and BowEnd then plays, followed by the walk
            // clip if the player is walking.
            _playerHand.Animation[BowLoopStr].wrapMode = WrapMode.Once;
            _playerHand.Animation.Play(BowEndStr);
            if (IsWalk)
                _playerHand.Animation.PlayQueued(WalkAnimationStr);
        }

        public void TryToLaunchArrow()
        {
            // Strength is 1 once BowStepTwo has fired. Before that it is how far BowBegin has
            // played; for example, halfway gives 0.5.
            var strength = _isBowFullyCharged ? 1 : _playerHand.Animation[BowBeginStr].normalizedTime;
            OnShootWithBow(strength);
        }

        public void UpdateSkin()
        {
            // While an item is held the hand skin is not shown, so rebuilding it waits until the
            // hand is empty.
            if (ItemStack != null) return;
            SetSkin();
        }

        public void WalkAnimation(bool state, bool isSneaking = false)
        {
            // Walking is shown only when it is requested and no eating, bow draw or sneak is
            // active. IsWalk still records the request, so stopping eating or the bow can queue
            // the walk afterwards.
            if (state && !IsEating && !IsPlayingBowAnimation && !isSneaking)
            {
                // A running dig is allowed to finish its cycle before walking starts; otherwise
                // walking fades in over whatever is playing.
                if (_playerHand.Animation.IsPlaying(DigAnimationStr))
                {
                    StopDigAnimation();
                    _playerHand.Animation.PlayQueued(WalkAnimationStr);
                }
                else
                {
                    _playerHand.Animation.CrossFade(WalkAnimationStr);
                }
            }
            else
            {
                _playerHand.Animation.Stop(WalkAnimationStr);
            }
            IsWalk = state;
        }
        #endregion

        #region private members
        public void SetVisionMode(bool isVisible)
        {
            _playerHand.ItemGameObject.SetActive(isVisible);
            // When the hand becomes visible while the player is digging, the looping dig resumes.
            if (isVisible && _player.IsDigging)
            {
                DigAnimation(false);
            }
        }

        private void OnAnimationBowStepOne()
        {
            // Events from a clip that is still fading after StopBowAnimation are ignored, so the
            // idle bow mesh is not overwritten.
            if (!IsPlayingBowAnimation) return;
            _playerHand.ModelFilter.sharedMesh = _weaponModelFactory[WeaponType.BowStepTwo];
        }

        private void OnAnimationBowStepTwo()
        {
            if (!IsPlayingBowAnimation) return;
            _playerHand.ModelFilter.sharedMesh = _weaponModelFactory[WeaponType.BowStepThree];
            // Once fully drawn, the hand sways back and forth in BowLoop until release. The
            // full-charge flag also makes TryToLaunchArrow use a strength of 1.
            _playerHand.Animation[BowLoopStr].wrapMode = WrapMode.PingPong;
            _playerHand.Animation.PlayQueued(BowLoopStr);
            _isBowFullyCharged = true;
        }

        private void OnShootWithBow(float strength)
        {
            if (ShootWithBow != null)
            {
                ShootWithBow(strength);
            }
        }

        private void HandleOnAnimationHitTargetBlock()
        {
            // The delegate is copied first, so a handler removed between the null check and the
            // call cannot cause a null invocation.
            var hitTargetBlock = AnimationHitTargetBlock;

            if (hitTargetBlock != null) hitTargetBlock();
        }

        public ItemStack ItemStack
        {
            get { return _itemStack; }
            set
            {
                // The mesh is cleared first so that no branch below leaves the previous item's
                // mesh showing.
                _playerHand.ModelFilter.mesh = null;
                _itemStack = value;
                if (_itemStack == null)
                {
                    _playerHand.ModelRenderer.sharedMaterial = _atlasResources.TransparentAtlas.Material;
                    _playerHand.ModelGameObject.transform.localPosition = Vector3.zero;
                    _playerHand.ModelGameObject.transform.localRotation = Quaternion.Euler(0, -80, 0);
                    _playerHand.ModelGameObject.transform.localScale = Vector3.one;
                    // The empty hand gets the transparent atlas, the default pose and a fresh
                    // skin. Weapon id 0 and type None then route ChangeLightLevel to vertex
                    // lighting.
                    SetSkin();
                    _currentWeaponId = 0;
                    _currentWeaponType = WeaponType.None;
                    if (IsEating)
                        StopEatAnimation();
                    return;
                }
                _playerHand.ModelGameObject.SetActive(true);
                _currentWeaponId = _itemStack.Item.Id;
                // Ids that are not in the weapon table count as None and take the item-mesh path
                // below.
                _currentWeaponType = WeaponCollection.WeaponTypes.ContainsKey(_currentWeaponId) ? WeaponCollection.WeaponTypes[_currentWeaponId] : WeaponType.None;
                var item = value.Item;
                _playerHand.ModelGameObject.transform.localPosition = item.HandViewItemCorrectionPosition;
                _playerHand.ModelGameObject.transform.localRotation = Quaternion.Euler(item.HandViewItemCorrectionRotate);
                _playerHand.ModelGameObject.transform.localScale = item.HandViewItemCorrectionScale;
                
                if (_currentWeaponType.Equals(WeaponType.None))
                {
                    _playerHand.ModelRenderer.sharedMaterial = _atlasResources.TransparentAtlas.Material;
                    // Non-weapon items get their own mesh, built from the item and its damage
                    // value, on the transparent atlas.
                    var meshData = item.BuildTool(_itemBuilder, value.ItemDamage);
                    var itemMesh = new Mesh();
                    meshData.ToMesh(itemMesh, _playerHand.ModelRenderer);
                    _playerHand.ModelFilter.sharedMesh = itemMesh;
                    // Only the previous item mesh is destroyed. Weapon meshes belong to the
                    // factory, and the empty-hand mesh is kept in its own field.
                    if (_itemMesh != null)
                        UnityEngine.Object.Destroy(_itemMesh);
                    _itemMesh = itemMesh;
                    _baseLighting = itemMesh.colors32;
                    // Switching away from food ends an eat in progress.
                    if(!(item is ItemFood) && IsEating)
                        StopEatAnimation();
                    return;
                }
                _playerHand.ModelFilter.sharedMesh = new Mesh();
                // A weapon id without an ItemTool in the set is logged, and the hand is left with
                // an empty mesh.
                var itemTool = _itemSet[_currentWeaponId] as ItemTool;

                if (itemTool == null)
                {
                    SLogger.LogError(SLogger.LogComponents.Blocks, String.Format("Weapon with id: {0} not found in ItemSet!!!", _currentWeaponId));
                    return;
                }
                // Weapons reuse the factory mesh for their type. The material's offset and scale
                // select this tool's area of the weapon and armor atlas.
                var texRect = _atlasResources.GetWeaponArmorTextureRect(itemTool.TextureName);
                _playerHand.ModelFilter.mesh = _weaponModelFactory[_currentWeaponType];
                _playerHand.ModelRenderer.sharedMaterial = _atlasResources.WeaponArmorAtlas.Material;
                _playerHand.ModelRenderer.material.mainTextureOffset = new Vector2(texRect.xMin, texRect.yMin);
                _playerHand.ModelRenderer.material.mainTextureScale = new Vector2(texRect.width, texRect.height);
            }
        }

        public void Reset()
        {
            // Reset gives the overlay back to the factory. Release instead hands it to the caller
            // to release.
            if (_pumpkinBlur != null)
            {
                _pumpkinBlurFactory.Release(_pumpkinBlur);
            }
            _pumpkinBlur = null;
        }

        public IList<IReleasable> Release()
        {
            var result = new List<IReleasable>();
            if (_pumpkinBlur != null)
            {
                result.Add(_pumpkinBlur);
            }
            _pumpkinBlur = null;
            return result;
        } 
        #endregion
    }
}
