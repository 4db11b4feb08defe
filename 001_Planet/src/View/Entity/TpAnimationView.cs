/*
 * Drives the third-person player model through one shared player body. The body's animator takes
 * parameters and one-shot states on the hand layer, and the held object is shown either as a
 * prebuilt weapon mesh or as a mesh built from the item. Armor models, status particles and the
 * light tint are also updated here. Animation events from the body are forwarded or handled here,
 * and in the bow sequence they swap the bow mesh through its stages until a shot reports its
 * strength. Init must run before light tinting or eating particles can work, because both depend
 * on the environment controller it supplies.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Entity;
using Planet.Model.Map;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Map.Item;
using Planet.Model.Map.Item.Data;
using Planet.View.Game.Toolbox.ArmorWindow.Components;
using System;
using System.Collections.Generic;
using Uniject.Interface;
using UnityEngine;
using ViewPlayerMode = Planet.Enums.View.PlayerViewMode;

namespace Planet.View.Entity
{
    /// <summary>
    /// Logic of animation in third person view.
    /// </summary>
    public class TpAnimationView : IAnimationView, IReleasable
    {
        /// <summary>
        /// Texture name in weapon armor atlas.
        /// </summary>
        private const string ArmorTextureName = "Armor";

        /// <summary>
        /// Attack animation name.
        /// </summary>
        private const string AttackAnimationStr = "AttackStart";

        /// <summary>
        /// Is player aiming bool animator parameter name.
        /// </summary>
        private const string AimingParam = "IsAiming";

        /// <summary>
        /// Start dig animation name.
        /// </summary>
        private const string DigAnimationStr = "Dig";

        /// <summary>
        /// Is player digging animator parameter name.
        /// </summary>
        private const string DigLoopParam = "IsDigging";

        /// <summary>
        /// Eat animation name.
        /// </summary>
        private const string EatAnimationStr = "Eating";

        /// <summary>
        /// Is player eating animator parameter name.
        /// </summary>
        private const string EatLoopParam = "IsEating";

        /// <summary>
        /// Is player moving bool animator parameter name.
        /// </summary>
        private const string MoveParam = "IsMoving";

        /// <summary>
        /// Layer where animation of attack, dig and etc is played.
        /// </summary>
        private const int HandLayer = 1;

        /// <summary>
        /// Number of eating particles that are emitting each eating animation event.
        /// </summary>
        private const int EatingParticles = 10;

        /// <summary>
        /// Initialize new instance of <see cref="TpAnimationView"/>.
        /// </summary>
        /// <param name="playerBody">Object that contains all player body elements.</param>
        /// <param name="atlasResources">Object that contains textures atlases.</param>
        /// <param name="itemSet">Object that contains information about blocks.</param>
        /// <param name="weaponModelFactory">Factory for weapon objects production.</param>
        /// <param name="player">Player object.</param>
        public TpAnimationView(IPlayerBody playerBody, IAtlasResources atlasResources,
            IItemBuilder itemBuilder, IItemSet itemSet, IWeaponModelFactory weaponModelFactory, IPlayer player)
        {
            // Assigns the shader and materials, then subscribes to animation events.
            PlayerMode = ViewPlayerMode.ThirdPersonMode;

            _playerBody = playerBody;
            _player = player;
            _atlasResources = atlasResources;
            _itemBuilder = itemBuilder;
            _itemSet = itemSet;
            _weaponModelFactory = weaponModelFactory;
            _playerBody.BodyRenderer.material.shader = Shader.Find("Custom/Unlit Colored texture");

            _playerBody.EatingRenderer.material.mainTexture = atlasResources.ItemAtlas.Material.mainTexture;
            _playerBody.Obj.Transform.LocalPosition = Vector3.zero;

            //Players animation hannling of block and attack hit uniframing.
            _playerBody.AnimationEventHandler.HitTargetBlock += OnHitTargetBlock;
            _playerBody.AnimationEventHandler.Eat += OnAnimationEat;
            _playerBody.AnimationEventHandler.BowStepOne += OnAnimationBowStepOne;
            _playerBody.AnimationEventHandler.BowStepTwo += OnAnimationBowStepTwo;
            _playerBody.EatingRenderer.material = atlasResources.EatingParticlesAtlas.Material;

            // The model starts hidden until Enabled turns it on.
            SetVisionMode(false);
        }

        private void OnHitTargetBlock()
        {
            if(AnimationHitTargetBlock != null)
                AnimationHitTargetBlock();
        }

        /// <summary>
        /// Occurs when player animation hits block.
        /// </summary>
        public event Action AnimationHitTargetBlock;

        /// <summary>
        /// Occurs when player animation steps.
        /// </summary>
        public event Action AnimationWalk;

        public event Action<float> ShootWithBow;

        public bool Invisibility { get; set; }

        public bool IsEating { get; private set; }

        public bool IsPlayingBowAnimation { get; private set; }

        public bool IsWalk { get; protected set; }

        /// <summary>
        /// Item stack to show as a weapon of player.
        /// </summary>
        public ItemStack ItemStack
        {
            get { return _itemStack; }

            set
            {
                // Weapon item ids get a prebuilt weapon mesh; anything else gets a mesh built from
                // the item. A null stack stops eating and hides the held object.
                _itemStack = value;

                if(_itemStack != null)
                {
                    if(WeaponCollection.WeaponTypes.ContainsKey((int)_itemStack.Item.Id))
                    {
                        ShowWeapon();
                    }
                    else
                    {
                        ShowItem();
                    }
                }
                else
                {
                    if(IsEating)
                        StopEatAnimation();

                    _playerBody.WeaponGameObject.SetActive(false);
                }
            }
        }

        /// <summary>
        /// Player skin type.
        /// </summary>
        public ViewPlayerMode PlayerMode { get; protected set; }

        public bool Enabled
        {
            get { return _playerBody.Enabled; }
            set
            {
                // The getter reads the body's state, while the setter goes through SetVisionMode
                // so that showing the model also restores its held item and pumpkin.
                SetVisionMode(value);
            }
        }

        /// <summary>
        /// Bow shooting.
        /// </summary>
        public void BowAnimation()
        {
            // Guards against restarting while a draw is in progress. It resets the charge flag and
            // shows the first bow stage.
            if(IsPlayingBowAnimation)
                return;

            IsPlayingBowAnimation = true;
            _player.IsBowPulling = true;
            _playerBody.Animator.SetBool(AimingParam, true);
            _playerBody.WeaponFilter.mesh = _weaponModelFactory[WeaponType.BowStepOne];
            _isBowFullyCharged = false;
        }

        private void OnAnimationBowStepOne()
        {
            if(!IsPlayingBowAnimation)
                return;

            // Animation events advance the bow mesh only while a draw is active, so late events
            // after StopBowAnimation are ignored.
            _playerBody.WeaponFilter.sharedMesh = _weaponModelFactory[WeaponType.BowStepTwo];
        }

        private void OnAnimationBowStepTwo()
        {
            if(!IsPlayingBowAnimation)
                return;

            _playerBody.WeaponFilter.sharedMesh = _weaponModelFactory[WeaponType.BowStepThree];

            // A fully drawn bow makes TryToLaunchArrow report full strength.
            _isBowFullyCharged = true;
        }

        /// <summary>
        /// Hide status particles.
        /// </summary>
        public void HideParticles()
        {
            _playerBody.StatusRenderer.material.mainTextureScale = Vector2.zero;
        }

        /// <summary>
        /// Show status particles.
        /// </summary>
        public void ShowParticles()
        {
            _playerBody.StatusRenderer.material.mainTextureScale = Vector2.one;
        }

        public void SetBurningParticle(bool isburning)
        {
            _playerBody.BurningParticle.SetActive(isburning);
        }

        public void BuildAnimation(bool once)
        {
            DigAnimation(once);
        }

        public void ChangeArmor(ItemStack[] armors)
        {
            // The array index is the armor slot. An empty slot is cleared with id 0.
            for(var i = 0; i < armors.Length; i++)
            {
                if(armors[i] != null)
                    ChangeArmor(i, (int)armors[i].Item.BlockId, true);
                else
                    ChangeArmor(i, 0, false);
            }
        }

        public void ChangeLightLevel(byte lightLevel)
        {
            // Does nothing until Init has supplied the environment controller.
            if(_environmentController == null)
                return;

            Color newColor = _environmentController.LightLevelToColor(lightLevel);
            _playerBody.BodyRenderer.material.color = newColor;
            _playerBody.ItemRenderer.material.color = newColor;

            _playerBody.PumpkinHead.SetColor(newColor);

            // Every armor model of every armor type gets the same light color as the body.
            foreach(var armorModels in _playerBody.ArmorModels)
                foreach(var armor in armorModels.Value)
                    armor.SetColor(newColor);
        }

        /// <summary>
        /// Block destruction or placing animation.
        /// </summary>
        public void DigAnimation(bool once)
        {
            var animator = _playerBody.Animator;

            if(!animator.isInitialized)
                return;

            // A single dig plays the one-shot state on the hand layer. Continuous digging sets the
            // loop flag, which StopDigAnimation clears.
            if(once)
                animator.Play(DigAnimationStr, HandLayer);
            else
                animator.SetBool(DigLoopParam, true);
        }

        public void AttackAnimation()
        {
            if(!_playerBody.Animator.isInitialized)
                return;
            _playerBody.Animator.Play(AttackAnimationStr, HandLayer);
        }

        public void EatAnimation()
        {
            if(IsEating)
                return;

            // The flag is set before the animator check, so a call made while the animator is not
            // initialized still blocks later calls until StopEatAnimation runs.
            IsEating = true;

            if(!_playerBody.Animator.isInitialized)
                return;

            _playerBody.Animator.Play(EatAnimationStr, HandLayer);
            _playerBody.Animator.SetBool(EatLoopParam, true);
        }

        public void OnAnimationEat()
        {
            // Handles the eating animation event. It fires only for food, and it reads the
            // environment controller, so Init must have run first.
            if(ItemStack == null || !(ItemStack.Item is ItemFood))
                return;

            Rect face = ItemStack.Item.GetFace(ItemStack.ItemDamage);
            // Particle brightness comes from the light at the centre of the player's feet:
            // bounding-box centre x and z, and minimum y.
            float shadowIntensity = _environmentController.GetBlockIllumination(
                Tools.Map.Vector3i.Unity2MapPosition(new Vector3(_player.BoundingBox.Center.x,
                    _player.BoundingBox.MinY, _player.BoundingBox.Center.z)));
            // The particles sample the food's face inset slightly from its edges, moved in by 0.01
            // and shrunk by 0.03.
            _playerBody.EatingRenderer.material.mainTextureOffset = new Vector2(face.xMin + 0.01f, face.yMin + 0.01f);
            _playerBody.EatingRenderer.material.mainTextureScale = new Vector2(face.width - 0.03f, face.height - 0.03f);

            _playerBody.EatingEffect.startColor = new Color(shadowIntensity, shadowIntensity, shadowIntensity);
            _playerBody.EatingEffect.Emit(EatingParticles);
        }

        public void Init(Controller.Environment.IEnvironmentController environmentController)
        {
            _environmentController = environmentController;
            // The walk flag is cleared before the body initializes.
            WalkAnimation(false, false);
            _playerBody.Init();
            _playerBody.PumpkinMaterial = _atlasResources.TransparentAtlas.Material;
            _playerBody.PumpkinHead.Shader = _playerBody.Helmet.Shader;
        }

        public void Reset()
        {
            _playerBody.ResetSubscription();
        }

        public void SetVisionMode(bool isVisible)
        {
            _playerBody.PlayerModel.SetActive(isVisible);
            if(!isVisible)
                return;

            // Item meshes are rebuilt when the model is shown again, while weapon meshes are left
            // as they are. The pumpkin material, shader and body tint are reapplied as well.
            if(_itemStack != null && !WeaponCollection.WeaponTypes.ContainsKey((int)_itemStack.Item.Id))
                ShowItem();

            _playerBody.PumpkinMaterial = _atlasResources.TransparentAtlas.Material;
            _playerBody.PumpkinHead.Shader = _playerBody.Helmet.Shader;
            _playerBody.PumpkinHead.SetColor(_playerBody.BodyRenderer.material.color);

            // Resumes the dig loop if the player kept digging while the model was hidden.
            if(_player.IsDigging)
                DigAnimation(false);
        }

        public void ChangeArmor(int slot, int armorId, bool renderersEnabled)
        {
            bool armorPutOn = renderersEnabled;
            var item = armorId != 0 ? _itemSet[armorId] as ItemArmor : null;
            ArmorType armorType;

            // An id that does not resolve to an ItemArmor, such as 0, takes the armor type from
            // the slot number and hides that slot's models. Armor id 86 is passed to PutOnPumpkin,
            // and clearing the helmet slot also removes the pumpkin.
            if(item == null)
            {
                //for removing armor mode
                armorType = (ArmorType)(byte)slot;

                if(armorId == 86)
                    PutOnPumpkin(armorPutOn);

                else if(armorType == ArmorType.Helmet)
                    PutOnPumpkin(false);

                armorPutOn = false;
            }
            else
            {
                armorType = item.Type;

                // Putting on a helmet removes the pumpkin.
                if(armorType == ArmorType.Helmet)
                    PutOnPumpkin(false);
            }

            ArmorModel[] armorModels = _playerBody.ArmorModels[armorType];
            //For getting an ui_armor ans ui_shield Uv's
            Rect textureRect = _atlasResources.GetWeaponArmorTextureRect(ArmorTextureName);

            //armor and shield modes
            for(int i = 0; i < armorModels.Length; i++)
            {
                armorModels[i].Obj.SetActive(armorPutOn);
                if(item != null)
                    armorModels[i].SetMaterial(item.Material.Type, textureRect);
            }
        }

        public void StopAllAnimations()
        {
            StopEatAnimation();
            StopDigAnimation();
            // StopBuildAnimation is the same as StopDigAnimation.
            StopBuildAnimation();
            WalkAnimation(false, false);
        }

        protected void ShowItem()
        {
            var item = _itemStack.Item;

            if(item == null)
                throw new Exception("Item with id: " + _itemStack.Item.BlockId + " not found in ItemSet!!!");

            if(!(item is ItemFood) && IsEating)
                StopEatAnimation();

            // The mesh is built from the item's tool data for its current damage value.
            IMeshData meshData = item.BuildTool(_itemBuilder, _itemStack.ItemDamage);

            var mesh = new Mesh();

            meshData.ToMesh(mesh, _playerBody.ItemRenderer);


            _playerBody.WeaponFilter.sharedMesh = mesh;
            // Each rebuilt mesh replaces the previous one, and the old mesh created here is
            // destroyed.
            if(_itemMesh != null)
                UnityEngine.Object.Destroy(_itemMesh);
            _itemMesh = mesh;

            _playerBody.WeaponGameObject.SetActive(true);
            // Blocks and other items are drawn from different hand atlases. Position, rotation and
            // scale come from the item's own offsets.
            _playerBody.ItemRenderer.material = item.IsBlock ? _atlasResources.EnemyBlockHandAtlas.Material : _atlasResources.EnemyItemHandAtlas.Material;
            _playerBody.WeaponGameObject.transform.localPosition = item.EnemyItemOffset;
            _playerBody.WeaponGameObject.transform.localRotation = Quaternion.Euler(item.EnemyItemCorrectionRotate);
            _playerBody.WeaponGameObject.transform.localScale = item.EnemyItemScale;
        }

        protected void ShowWeapon()
        {
            var tool = _itemSet[(int)ItemStack.Item.Id] as ItemTool;

            if(tool == null)
                throw new Exception("Item with id: " + ItemStack.Item.Id + " not found in ItemSet!!!");

            _playerBody.WeaponGameObject.SetActive(true);

            Rect weaponRect = _atlasResources.GetWeaponArmorTextureRect(tool.TextureName);

            // The weapon mesh comes from the factory by weapon type, and its texture is the tool's
            // rectangle in the weapon armor atlas.
            _playerBody.WeaponFilter.mesh = _weaponModelFactory[WeaponCollection.WeaponTypes[(int)ItemStack.Item.Id]];
            _playerBody.ItemRenderer.material = _atlasResources.WeaponArmorAtlas.Material;
            _playerBody.ItemRenderer.material.mainTextureOffset = new Vector2(weaponRect.xMin, weaponRect.yMin);
            _playerBody.ItemRenderer.material.mainTextureScale = new Vector2(weaponRect.width, weaponRect.height);

            _playerBody.WeaponGameObject.transform.localPosition = tool.EnemyItemOffset;
            _playerBody.WeaponGameObject.transform.localRotation = Quaternion.Euler(tool.EnemyItemCorrectionRotate);
            _playerBody.WeaponGameObject.transform.localScale = tool.EnemyItemScale;

            if(IsEating)
                StopEatAnimation();
        }

        private void PutOnPumpkin(bool isPutOn)
        {
            //have to use this workaround causing meshes aren't loaded to RAM (don't know why)
            if(_isPumpkinInitialized || !isPutOn)
            {
                // After the first put-on, later calls pass no mesh data, which leaves the body to
                // reuse the mesh built the first time.
                _playerBody.PutOnPumpkin(isPutOn, null);
            }
            else
            {
                Item item = _itemSet[86];
                IMeshData meshData = item.BuildTool(_itemBuilder, 0);
                _playerBody.PutOnPumpkin(true, meshData);
                _isPumpkinInitialized = true;
            }
        }

        public void PlayBubblesParticle()
        {
            _playerBody.BubblesParticle.Play();
        }

        public void PlayStatusEffectWithColor(Color color)
        {
            // Turns the effect object off before recoloring it and turning it back on.
            StopStatusEffect();
            _playerBody.StatusEffect.startColor = color;
            _playerBody.StatusEffect.gameObject.SetActive(true);
        }

        public void StopBubblesParticle()
        {
            _playerBody.BubblesParticle.Stop();
        }

        public void StopStatusEffect()
        {
            _playerBody.StatusEffect.gameObject.SetActive(false);
        }

        public void TryToLaunchArrow()
        {
            // A fully drawn bow shoots at strength 1. Otherwise the strength is the hand layer's
            // normalized state time, so a shot halfway through the draw gives about 0.5.
            var strength = _isBowFullyCharged ? 1f : _playerBody.Animator.GetCurrentAnimatorStateInfo(1).normalizedTime;
            OnShootWithBow(strength);
        }

        public void StopBowAnimation()
        {
            if(!IsPlayingBowAnimation)
                return;

            _playerBody.Animator.SetBool(AimingParam, false);
            IsPlayingBowAnimation = false;
            _player.IsBowPulling = false;

            // Returns to the plain bow mesh only when a bow is still held.
            if(ItemStack != null && ItemStack.Item != null && ItemStack.Item.Id == ItemId.Bow)
                _playerBody.WeaponFilter.sharedMesh = _weaponModelFactory[WeaponType.Bow];
        }

        private void OnShootWithBow(float strength)
        {
            if(ShootWithBow != null)
                ShootWithBow.Invoke(strength);
        }

        public void StopBuildAnimation()
        {
            StopDigAnimation();
        }

        public void StopDigAnimation()
        {
            if(!_playerBody.Animator.isInitialized)
                return;
            _playerBody.Animator.SetBool(DigLoopParam, false);
        }

        public void StopEatAnimation()
        {
            IsEating = false;

            if(!_playerBody.Animator.isInitialized)
                return;

            _playerBody.Animator.SetBool(EatLoopParam, false);
        }

        public void UpdateSkin()
        {
            // The body renderer is hidden while Invisibility is set; held items and armor are left
            // as they are.
            _playerBody.BodyRenderer.enabled = !Invisibility;
        }

        public void WalkAnimation(bool state, bool isSneaking = false)
        {
            IsWalk = state;
            if(!_playerBody.Animator.isInitialized)
                return;
            _playerBody.Animator.SetBool(MoveParam, state);
            // Sneaking halves the speed of the whole animator, not just the walk.
            _playerBody.Animator.speed = state && isSneaking ? 0.5f : 1f;
        }
        public IList<IReleasable> Release()
        {
            return null;
        }

        /// <summary>
        /// Object that contains all player body parts.
        /// </summary>
        private readonly IPlayerBody _playerBody;

        private readonly IAtlasResources _atlasResources;
        private readonly IItemBuilder _itemBuilder;
        private readonly IItemSet _itemSet;
        private readonly IPlayer _player;
        private readonly IWeaponModelFactory _weaponModelFactory;

        /// <summary>
        /// Package that contains environment controls.
        /// </summary>
        private Controller.Environment.IEnvironmentController _environmentController;

        /// <summary>
        /// Hands item.
        /// </summary>
        private ItemStack _itemStack;
        /// <summary>
        /// Set by the final bow-stage event and cleared when a new draw starts.
        /// </summary>
        private bool _isBowFullyCharged;

        /// <summary>
        /// Set after the first pumpkin put-on, which builds item 86's mesh and passes it to the
        /// body.
        /// </summary>
        private bool _isPumpkinInitialized;

        /// <summary>
        /// The mesh last built by ShowItem, kept so it can be destroyed when it is replaced.
        /// </summary>
        private Mesh _itemMesh;
    }
}
