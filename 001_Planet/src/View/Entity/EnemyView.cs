/*
 * Drives how another player's avatar looks in the world, on top of a prefab whose PlayerBody
 * supplies the renderers, animator, armor models, weapon slot and particles. Init copies an
 * EnemyInfo into the IEnemy model and places the object. After that, calls such as Action,
 * WearArmor, Die and Resurrect switch animations, held items and armor. Lighting arrives through
 * SetColor and is kept in _lastColorModelRenderer, so items and armor shown later get the same
 * tint. VisibilityChecker events hide or restore the nickname and equipment, and the per-frame
 * update advances the bow mesh while aiming.
 */
using System.Collections.Generic;
using DG.Tweening;
using Planet.Enums;
using Planet.Model.Audio;
using Planet.Model.Atlas;
using Planet.Model.Entity;
using Planet.Model.Map;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Map.Item;
using Planet.Model.Map.Item.Data;
using Planet.Model.Network.Multiplayer;
using Planet.Model.Options;
using Planet.Service.Skin;
using Planet.Tools;
using Planet.View.Game.Toolbox.ArmorWindow.Components;
using protocol;
using Uniject;
using Uniject.Impl;
using Uniject.Interface;
using UnityEngine;
using UnityEngine.UI;

namespace Planet.View.Entity
{
	public class EnemyView : MapEntityView, IEnemyView
	{
		/// <summary>
		/// Fields marked Specify are already filled when the constructor body runs, since the
		/// constructor reads _nickName and subscribes to _playerBody events.
		/// </summary>
		[Specify("Name")]
		private readonly Text _nickName;

		[Specify("PlayerModel", CreateIfMissing = true)]
		private PlayerBody _playerBody;

		private const string ArmorTextureName = "Armor";

		private const string DefaultShaderPath = "Custom/Unlit Colored texture";

		private const string OutlineShaderPath = "Custom/Outline";

		private const string SecondAnimLayerName = "Hands";

		private const string AimingAnimName = "LoopAiming";

		private const string Eat = "Eating";

		private const string Dig = "Dig";

		private const string Idle = "Idle";

		private readonly IAtlasResources _atlasResources;

		private readonly Shader _defaultShader;

		private readonly Shader _outlineShader;

		private readonly IEnemy _enemy;

		private readonly IItemBuilder _itemBuilder;

		private readonly IItemSet _itemSet;

		private readonly ISkinService _skinService;

		private readonly IWeaponModelFactory _weaponModelFactory;

		private readonly IAudio _audio;

		private readonly IOptions _options;

		/// <summary>
		/// Baseline local Y of the nickname, captured before any armor is worn. ChangeArmor raises
		/// the nickname 0.2 above it for headgear and restores it when the helmet slot empties.
		/// </summary>
		private readonly float _initialNickNamePosition;

		/// <summary>
		/// Last armor set received. WearArmor(bool) reapplies it whenever equipment is re-enabled,
		/// so visibility changes rebuild the armor from this value.
		/// </summary>
		private pArmor _armor;

		/// <summary>
		/// True when any of the four armor slots is nonzero. It gates tinting of the pumpkin and
		/// armor models in SetColor, the Color setter and InitArmorLight.
		/// </summary>
		private bool _armored;

		/// <summary>
		/// Stays false until Resurrect or SetNickNameVisible(true). While false, the nickname keeps
		/// a transparent color and light updates skip it.
		/// </summary>
		private bool _nickVisible;

		/// <summary>
		/// Zero means an empty hand. Only values above zero get the item renderer tinted.
		/// </summary>
		private int _currentItemId;

		private short _currentItemMetaData;

		private Tween _damageTweenColor;

		/// <summary>
		/// None when the held id is not in WeaponCollection.WeaponTypes. While aiming it steps
		/// through BowStepOne to BowStepThree, and StopAimingAnimation sets it back to Bow.
		/// </summary>
		private WeaponType _currentWeaponType;

		private bool _highlightState;

		private Tweener _tween;

		/// <summary>
		/// Last light tint. InitItemLight and InitArmorLight reapply it to models shown after the
		/// light changed, and a revealed nickname takes it too.
		/// </summary>
		private Color _lastColorModelRenderer;

		private AudioSource _soundSource;

		/// <summary>
		/// The pumpkin mesh is built only on the first put-on. Later calls pass null mesh data.
		/// </summary>
		private bool _isPumpkinInitialized;

		/// <summary>
		/// Mesh created by ShowItem and owned by this view. It is destroyed before a replacement is
		/// assigned.
		/// </summary>
		private Mesh _itemMesh;

		private readonly Material _playerNameNotFriendMaterial;

		private readonly Material _playerNameFriendMaterial;

		public EnemyView([Resource("Prefabs/Entity/Enemy", ScenePath = "Entities/Enemies")] TestableGameObject obj, [Resource("Materials/PlayerNameNotFriend")] Material playerNameNotFriendMaterial, [Resource("Materials/PlayerNameFriend")] Material playerNameFriendMaterial, IEnemy enemy, ISetupProtocolSettings protocolSettings, ISkinService skinService, IItemSet itemSet, IAtlasResources atlasResources, IWeaponModelFactory weaponModelFactory, IItemBuilder itemBuilder, IUnityEventService unityEventService, IAudio audio, IOptions options)
			: base(obj, enemy, protocolSettings, unityEventService)
		{
			_audio = audio;
			_options = options;
			_enemy = enemy;
			_itemSet = itemSet;
			_skinService = skinService;
			_weaponModelFactory = weaponModelFactory;
			_atlasResources = atlasResources;
			_itemBuilder = itemBuilder;
			_playerBody.VisibilityChecker.Visible += VisibilityCheckerOnVisible;
			_playerBody.VisibilityChecker.Invisible += VisibilityCheckerOnInvisible;
			// Shader.Find looks shaders up by name at runtime. Both are cached because
			// highlighting and resurrection swap them repeatedly.
			_defaultShader = Shader.Find(DefaultShaderPath);
			_outlineShader = Shader.Find(OutlineShaderPath);
			_playerNameNotFriendMaterial = playerNameNotFriendMaterial;
			_playerNameFriendMaterial = playerNameFriendMaterial;
			_initialNickNamePosition = _nickName.transform.localPosition.y;
			// Stored as a reciprocal, so a minimum of 0.2 seconds becomes 5.
			MinTimeBetweenMoveActionInverted = 1f / protocolSettings.MinTimeBetweenMoveActionInSeconds;
		}

		protected AudioSource AudioSource
		{
			get
			{
				// Adds the AudioSource to the player model on first use. Every later access
				// returns that same component.
				return _soundSource ?? (_soundSource = _playerBody.PlayerModel.AddComponent<AudioSource>());
			}
		}

		private bool IsBowInHand
		{
			get
			{
				return _currentItemId == ItemId.Bow;
			}
		}

		public Color Color
		{
			get
			{
				return _playerBody.BodyRenderer.material.color;
			}
			set
			{
				// Writes before Init sets IsInitialized are dropped. The getter is not guarded.
				if (!IsInitialized)
				{
					return;
				}
				_lastColorModelRenderer = value;
				_playerBody.BodyRenderer.material.color = _lastColorModelRenderer;
				// Only a held item has its renderer tinted. Armor and the pumpkin are tinted only
				// while _armored is true.
				if (_currentItemId > 0)
				{
					_playerBody.ItemRenderer.material.color = _lastColorModelRenderer;
				}
				if (_nickVisible)
				{
					_nickName.color = value;
				}
				if (!_armored)
				{
					return;
				}
				_playerBody.PumpkinHead.SetColor(value);
				foreach (KeyValuePair<ArmorType, ArmorModel[]> armorModel in _playerBody.ArmorModels)
				{
					ArmorModel[] value2 = armorModel.Value;
					foreach (ArmorModel obj in value2)
					{
						obj.SetColor(value);
					}
				}
			}
		}

		public bool Dead
		{
			get
			{
				return _enemy.Dead;
			}
		}

		public IEnemy Enemy
		{
			get
			{
				return _enemy;
			}
		}

		public Mesh Mesh
		{
			get
			{
				return _playerBody.BodyRenderer.sharedMesh;
			}
		}

		public SkinnedMeshRenderer ModelRenderer
		{
			get
			{
				return _playerBody.BodyRenderer;
			}
		}

		public ITransform Transform
		{
			get
			{
				return base.Obj.Transform;
			}
		}

		public void Action(ActionType action, int weaponId, short metaData)
		{
			// Destroyed or dead avatars ignore every action, including item changes.
			if (base.Obj.destroyed || Dead)
			{
				return;
			}
			switch (action)
			{
			// A click plays the dig state once. HoldStart sets the looping IsDigging flag, which
			// stays set until HoldFinish clears it.
			case ActionType.Click:
				DigAnimation(true);
				break;
			case ActionType.HoldStart:
				DigAnimation(false);
				break;
			case ActionType.HoldFinish:
				StopDigAnimation();
				break;
			case ActionType.StartAiming:
				StartAimingAnimation();
				break;
			case ActionType.StopAiming:
				StopAimingAnimation();
				break;
			case ActionType.Eat:
				PlayEatAnimation();
				break;
			case ActionType.ChangeItem:
				// Ids listed in WeaponCollection use a prebuilt weapon mesh through ShowWeapon.
				// Any other id hides the weapon slot and builds a mesh from item data in ShowItem,
				// which also returns early for id 0.
				_currentItemId = weaponId;
				_currentItemMetaData = metaData;
				if (WeaponCollection.WeaponTypes.ContainsKey(weaponId))
				{
					_currentWeaponType = WeaponCollection.WeaponTypes[weaponId];
					_currentItemId = weaponId;
					ShowWeapon();
				}
				else
				{
					RemoveItem();
					ShowItem();
				}
				break;
			}
		}

		public void Die(System.Action<IEnemyView> showSoul)
		{
			// Dying replaces the stored armor with a new pArmor and clears the held item, then
			// snaps the model to LastReceivedPosition. It stands at the bottom center of the
			// bounding box, so the fall pivots at the feet.
			WearArmor(new pArmor(), true);
			RemoveItem();
			_currentItemId = 0;
			_currentItemMetaData = 0;
			_enemy.SetPositionAndBounds(LastReceivedPosition);
			base.Obj.Transform.Position = new Vector3(_enemy.BoundingBox.Center.x, _enemy.BoundingBox.MinY, _enemy.BoundingBox.Center.z);
			// Dead is set before the movement reset, so any MoveTo arriving from now on is
			// instant.
			_enemy.Dead = true;
			StopAllAnimation();
			ResetMovement();
			// The rotation is applied in the model's own frame and tips its up axis toward its
			// back over 0.5 seconds. _tween is kept so Resurrect or Release can kill it, and
			// showSoul runs only when the fall completes.
			_tween = base.Obj.Transform.Transform.DORotateQuaternion(base.Obj.Transform.Rotation * Quaternion.FromToRotation(Vector3.up, Vector3.back), 0.5f).SetEase(Ease.Linear).OnComplete(delegate
			{
				if (showSoul != null)
				{
					showSoul(this);
				}
			});
		}

		public override void MoveTo(Vector3 mpPosition, Vector3 mpRotation, bool isInstant)
		{
			// Dead avatars snap to new positions instead of interpolating.
			base.MoveTo(mpPosition, mpRotation, _enemy.Dead || isInstant);
		}

		public void DigAnimation(bool once)
		{
			if (!_playerBody.Animator.isActiveAndEnabled)
			{
				return;
			}
			if (!once)
			{
				_playerBody.Animator.SetBool("IsDigging", true);
			}
			else
			{
				_playerBody.Animator.Play("Dig");
			}
		}

		/// <summary>
		/// The model is initialized first because the position, rotation and IsFriend values below
		/// are read from it.
		/// </summary>
		public void Init(EnemyInfo info)
		{
			_enemy.Initialize(info);
			int? skinId = info.SkinId;
			if (skinId.HasValue)
			{
				SetSkin(skinId.Value);
			}
			pMapPosition position = info.MpPosition.Position;
			_enemy.Rotation = info.MpPosition.Rotation;
			base.Obj.Transform.Position = Chunk.ToWorldPosition(position);
			base.Obj.Transform.Rotation = Quaternion.Euler(info.MpPosition.Rotation);
			NextPosition = Chunk.ToWorldPosition(position);
			_nickName.text = info.Name;
			// Friends get a green nickname and others white. Lighting later retints only
			// non-friends.
			_nickName.color = ((!Enemy.IsFriend) ? Color.white : Color.green);
			_nickName.material = ((!Enemy.IsFriend) ? _playerNameNotFriendMaterial : _playerNameFriendMaterial);
			base.Obj.name = "Enemy " + info.Name + ":" + info.Id;
			LastBlockPosition = _enemy.Position3I;
			LastReceivedPosition = _enemy.Position;
			// Set before the armor and item fields. The Color setter checks this flag.
			IsInitialized = true;
			_armor = info.Armor;
			_currentItemId = info.ItemId ?? 0;
			_currentItemMetaData = info.ItemMetadata ?? 0;
			// Held ids missing from WeaponCollection count as WeaponType.None.
			_currentWeaponType = ((WeaponCollection.WeaponTypes.ContainsKey(_currentItemId)) ? WeaponCollection.WeaponTypes[_currentItemId] : WeaponType.None);
			_playerBody.BodyRenderer.material.shader = _defaultShader;
			_playerBody.PumpkinMaterial = _atlasResources.TransparentAtlas.Material;
			_playerBody.PumpkinHead.Shader = _defaultShader;
			foreach (KeyValuePair<ArmorType, ArmorModel[]> armorModel in _playerBody.ArmorModels)
			{
				foreach (ArmorModel item in armorModel.Value)
				{
					item.Shader = _defaultShader;
				}
			}
			// The view starts disabled. Setting Enabled to true later runs EnableEquipment, which
			// shows the armor and item set here.
			Enabled = false;
		}

		/// <summary>
		/// Friendship is polled on every call, so an approval during the session switches the
		/// material at once. A non-friend's visible nickname follows the last light tint.
		/// </summary>
		public void Update()
		{
			if (Enemy.Info.FriendshipStatus == FriendshipStatus.Approved)
			{
				_nickName.material = _playerNameFriendMaterial;
				if (_nickVisible)
				{
					_nickName.color = Color.green;
				}
			}
			else
			{
				_nickName.material = _playerNameNotFriendMaterial;
				if (_nickVisible)
				{
					_nickName.color = _lastColorModelRenderer;
				}
			}
		}

		public void PlayBubblesParticle()
		{
			_playerBody.BubblesParticle.Play();
		}

		public void PlayBowShot()
		{
			// Skips the shot when the same clip is already playing. A spatialBlend of 1 makes the
			// sound fully 3D.
			if (!AudioSource.isPlaying || !(AudioSource.clip == _audio.BowShot))
			{
				AudioSource.spatialBlend = 1f;
				AudioSource.PlayOneShot(_audio.BowShot, _options.SoundVolume);
			}
		}

		public void PlayThrowing()
		{
			if (!AudioSource.isPlaying || !(AudioSource.clip == _audio.Throw))
			{
				AudioSource.spatialBlend = 1f;
				AudioSource.PlayOneShot(_audio.Throw, _options.SoundVolume);
			}
		}

		public void BurningParticle(bool state)
		{
			_playerBody.BurningParticle.SetActive(state);
		}

		public void Resurrect(bool entityRenderersEnabled)
		{
			// Stops the death fall first. Only a dead avatar is put back upright, both on the
			// transform and in the model's rotation.
			KillTween();
			if (_enemy.Dead)
			{
				base.Obj.Transform.Rotation = Quaternion.identity;
				_enemy.Rotation = Quaternion.identity.eulerAngles;
			}
			_playerBody.BodyRenderer.material.shader = _defaultShader;
			_nickName.color = ((!Enemy.IsFriend) ? Color.white : Color.green);
			_nickVisible = true;
			_enemy.Dead = false;
			// CheckVisibility runs only when entity renderers are enabled. Otherwise equipment
			// stays as it was.
			if (entityRenderersEnabled)
			{
				CheckVisibility();
			}
		}

		public void SetHighlight(bool state)
		{
			// Acts only on a change of state. It swaps the body, the pumpkin and every armor model
			// between the outline and default shaders together.
			if (_highlightState != state)
			{
				_playerBody.BodyRenderer.material.shader = ((!state) ? _defaultShader : _outlineShader);
				_playerBody.PumpkinHead.Shader = ((!state) ? _defaultShader : _outlineShader);
				foreach (KeyValuePair<ArmorType, ArmorModel[]> armorModel in _playerBody.ArmorModels)
				{
					ArmorModel[] value = armorModel.Value;
					foreach (ArmorModel obj in value)
					{
						obj.Shader = ((!state) ? _defaultShader : _outlineShader);
					}
				}
				_highlightState = state;
			}
		}

		public void SetSkin(int newSkinId)
		{
			// The pack name picks the atlas texture, and the offset from the skin service selects
			// this skin within that texture.
			Couple<Texture2D, Vector2> skinPackAndOffsetBySkinId = _skinService.GetSkinPackAndOffsetBySkinId(newSkinId);
			Texture2D skinTextureByName = _atlasResources.GetSkinTextureByName(_skinService.GetSkinPackBySkinId(newSkinId).Key);
			_playerBody.BodyRenderer.material.mainTexture = skinTextureByName;
			_playerBody.BodyRenderer.material.mainTextureOffset = skinPackAndOffsetBySkinId.Second;
			Enemy.SkinId = newSkinId;
		}

		public void WearArmor(pArmor armor, bool renderersEnabled)
		{
			_armor = armor;
			WearArmor(renderersEnabled);
		}

		public override IList<IReleasable> Release()
		{
			// Unsubscribes first so the visibility checker stops calling into a released view.
			_playerBody.VisibilityChecker.Visible -= VisibilityCheckerOnVisible;
			_playerBody.VisibilityChecker.Invisible -= VisibilityCheckerOnInvisible;
			KillTween();
			base.Obj.Transform.Rotation = Quaternion.identity;
			// Reading Renderer.material creates a per-renderer material copy in Unity, so that
			// copy is destroyed here.
			Object.Destroy(_playerBody.BodyRenderer.material);
			return base.Release();
		}

		public override bool Enabled
		{
			get
			{
				return base.Enabled;
			}
			set
			{
				// A dead avatar can be disabled but never enabled. Enabling rebuilds equipment and
				// gives the pumpkin the helmet's shader and the body's current color.
				if (!Dead || !value)
				{
					base.Enabled = value;
					if (value)
					{
						EnableEquipment();
						_playerBody.PumpkinMaterial = _atlasResources.TransparentAtlas.Material;
						_playerBody.PumpkinHead.Shader = _playerBody.Helmet.Shader;
						_playerBody.PumpkinHead.SetColor(_playerBody.BodyRenderer.material.color);
					}
					else
					{
						DisableEquipment();
					}
				}
			}
		}

		public override void SetColor(byte lightLevel, Color color)
		{
			// While dead, light changes are ignored entirely, including the stored tint.
			if (Dead)
			{
				return;
			}
			LastLightLevel = lightLevel;
			_lastColorModelRenderer = color;
			// Friends keep their green nickname, so only non-friends follow the light.
			if (_nickVisible && !Enemy.IsFriend)
			{
				_nickName.color = color;
			}
			_playerBody.BodyRenderer.material.color = _lastColorModelRenderer;
			if (_currentItemId > 0)
			{
				_playerBody.ItemRenderer.material.color = _lastColorModelRenderer;
			}
			if (!_armored)
			{
				return;
			}
			_playerBody.PumpkinHead.SetColor(color);
			foreach (KeyValuePair<ArmorType, ArmorModel[]> armorModel in _playerBody.ArmorModels)
			{
				ArmorModel[] value = armorModel.Value;
				foreach (ArmorModel obj in value)
				{
					obj.SetColor(color);
				}
			}
		}

		public override void VisualizeDamage(Color color)
		{
			// Tints to red over 0.25 seconds, then back to the given color over another 0.25
			// seconds. Hits during either half find a playing tween and are ignored, so one flash
			// lasts about 0.5 seconds.
			if (_damageTweenColor == null || !_damageTweenColor.IsPlaying())
			{
				_damageTweenColor = DOTween.To(() => _playerBody.BodyRenderer.material.color, delegate(Color value)
				{
					_playerBody.BodyRenderer.material.color = value;
				}, Color.red, 0.25f).OnComplete(delegate
				{
					_damageTweenColor = DOTween.To(() => _playerBody.BodyRenderer.material.color, delegate(Color value)
					{
						_playerBody.BodyRenderer.material.color = value;
					}, color, 0.25f);
				});
			}
		}

		protected override void VisibilityCheckerOnInvisible()
		{
			base.VisibilityCheckerOnInvisible();
			// Leaving view hides the nickname and every piece of equipment. Entering view rebuilds
			// them through EnableEquipment.
			_nickName.gameObject.SetActive(false);
			DisableEquipment();
		}

		protected override void VisibilityCheckerOnVisible()
		{
			base.VisibilityCheckerOnVisible();
			if (!_enemy.Dead)
			{
				// A live avatar takes its rotation from the model again. A dead one keeps its
				// fallen pose.
				base.Obj.Transform.Rotation = Quaternion.Euler(_enemy.Rotation);
			}
			_nickName.gameObject.SetActive(true);
			EnableEquipment();
		}

		public override void UnityEventServiceOnUpdate()
		{
			if (!Enabled)
			{
				return;
			}
			// Hidden or dead avatars are forced idle and skip the base movement update.
			if (!_enemy.IsVisible || Dead)
			{
				StopAllAnimation();
				return;
			}
			// While a bow is drawn, the aim loop's normalized time picks the mesh. Below 0.15 it
			// keeps BowStepOne from StartAimingAnimation, 0.2 gives BowStepTwo, and 0.3 or more
			// gives BowStepThree.
			if (IsBowInHand && _playerBody.Animator.isActiveAndEnabled && _playerBody.Animator.GetBool("IsAiming"))
			{
				int layerIndex = _playerBody.Animator.GetLayerIndex("Hands");
				AnimatorStateInfo currentAnimatorStateInfo = _playerBody.Animator.GetCurrentAnimatorStateInfo(layerIndex);
				if (currentAnimatorStateInfo.IsName("LoopAiming"))
				{
					float normalizedTime = currentAnimatorStateInfo.normalizedTime;
					if (normalizedTime >= 0.3f)
					{
						_currentWeaponType = WeaponType.BowStepThree;
					}
					else if (normalizedTime >= 0.15f)
					{
						_currentWeaponType = WeaponType.BowStepTwo;
					}
					_playerBody.WeaponFilter.mesh = _weaponModelFactory[_currentWeaponType];
				}
			}
			base.UnityEventServiceOnUpdate();
		}

		private void KillTween()
		{
			if (_damageTweenColor != null)
			{
				_damageTweenColor.Kill();
			}
			if (_tween != null)
			{
				// Only the death tween's reference is cleared. The damage tween object is kept for
				// the IsPlaying check in VisualizeDamage.
				_tween.Kill();
				_tween = null;
			}
		}

		protected override void OnMovementCompleted()
		{
			StopWalkAnimation();
		}

		private void StopWalkAnimation()
		{
			if (_playerBody.Animator.isActiveAndEnabled)
			{
				_playerBody.Animator.speed = 1f;
				_playerBody.Animator.SetBool("IsMoving", false);
			}
		}

		protected override void OnMovementStarted()
		{
			if (_playerBody.Animator.isActiveAndEnabled)
			{
				// Sneaking plays the walk at half speed. StopWalkAnimation sets the speed back to
				// 1.
				_playerBody.Animator.speed = (_enemy.IsSneaking ? 0.5f : 1f);
				_playerBody.Animator.SetBool("IsMoving", true);
			}
		}

		/// <summary>
		/// The defaults hide everything. RemoveItem and ShowWeapon pass armor false to clear only
		/// the hand.
		/// </summary>
		private void DisableEquipment(bool weapon = true, bool armor = true)
		{
			if (weapon)
			{
				_playerBody.WeaponGameObject.SetActive(false);
			}
			if (!armor)
			{
				return;
			}
			if (_playerBody.PumpkinHead.Obj.activeSelf)
			{
				PutOnPumpkin(false);
			}
			foreach (KeyValuePair<ArmorType, ArmorModel[]> armorModel in _playerBody.ArmorModels)
			{
				ArmorModel[] value = armorModel.Value;
				foreach (ArmorModel armorModel2 in value)
				{
					armorModel2.Obj.SetActive(false);
				}
			}
		}

		private void PutOnPumpkin(bool isPutOn)
		{
			// Removal and any put-on after the first pass null mesh data. The first put-on builds
			// the mesh from item 86 with metadata 0.
			if (_isPumpkinInitialized || !isPutOn)
			{
				_playerBody.PutOnPumpkin(isPutOn, null);
				return;
			}
			Item item = _itemSet[86];
			IMeshData meshData = item.BuildTool(_itemBuilder, 0);
			_playerBody.PutOnPumpkin(true, meshData);
			_isPumpkinInitialized = true;
		}

		private void EnableEquipment()
		{
			WearArmor(true);
			ShowWeapon();
			ShowItem();
		}

		/// <summary>
		/// renderersEnabled decides whether this slot's models are shown. Empty ids and ids that
		/// are not ItemArmor always hide the slot's models.
		/// </summary>
		private void ChangeArmor(int slot, int armorId, bool renderersEnabled)
		{
			bool flag = renderersEnabled;
			// Id 0 skips the item lookup altogether.
			ItemArmor itemArmor = ((armorId != 0) ? (_itemSet[armorId] as ItemArmor) : null);
			ArmorType armorType;
			if (itemArmor == null)
			{
				// Without an armor item the slot number is cast directly to ArmorType, so the
				// numbers WearArmor passes must match that enum.
				armorType = (ArmorType)slot;
				// Id 86 is routed to the pumpkin, which follows renderersEnabled and lifts the
				// nickname by 0.2.
				if (armorId == 86)
				{
					PutOnPumpkin(flag);
					_nickName.transform.localPosition = new Vector3(_nickName.transform.localPosition.x, _initialNickNamePosition + 0.2f, _nickName.transform.localPosition.z);
				}
				else if (armorType == ArmorType.Helmet)
				{
					PutOnPumpkin(false);
					_nickName.transform.localPosition = new Vector3(_nickName.transform.localPosition.x, _initialNickNamePosition, _nickName.transform.localPosition.z);
				}
				flag = false;
			}
			else
			{
				armorType = itemArmor.Type;
				// A real helmet replaces the pumpkin and also lifts the nickname.
				if (armorType == ArmorType.Helmet)
				{
					PutOnPumpkin(false);
					_nickName.transform.localPosition = new Vector3(_nickName.transform.localPosition.x, _initialNickNamePosition + 0.2f, _nickName.transform.localPosition.z);
				}
			}
			ArmorModel[] array = _playerBody.ArmorModels[armorType];
			// All armor models share one atlas rect. Each model picks its look from the armor's
			// material type.
			Rect weaponArmorTextureRect = _atlasResources.GetWeaponArmorTextureRect("Armor");
			for (int i = 0; i < array.Length; i++)
			{
				array[i].Obj.SetActive(flag);
				if (itemArmor != null)
				{
					array[i].SetMaterial(itemArmor.Material.Type, weaponArmorTextureRect);
				}
			}
		}

		/// <summary>
		/// Catches armor up with the last light tint after it is rebuilt.
		/// </summary>
		private void InitArmorLight()
		{
			if (!_armored)
			{
				return;
			}
			_playerBody.PumpkinHead.SetColor(_lastColorModelRenderer);
			foreach (KeyValuePair<ArmorType, ArmorModel[]> armorModel in _playerBody.ArmorModels)
			{
				ArmorModel[] value = armorModel.Value;
				foreach (ArmorModel obj in value)
				{
					obj.SetColor(_lastColorModelRenderer);
				}
			}
		}

		private void InitItemLight()
		{
			if (_currentItemId > 0)
			{
				_playerBody.ItemRenderer.material.color = _lastColorModelRenderer;
			}
		}

		private void RemoveItem()
		{
			DisableEquipment(true, false);
			// Resetting to None makes a later ShowWeapon return after hiding the slot.
			_currentWeaponType = WeaponType.None;
		}

		private void ShowItem()
		{
			// Empty hands and weapon ids are skipped, because weapons use ShowWeapon's prebuilt
			// meshes.
			if (_currentItemId <= 0 || WeaponCollection.WeaponTypes.ContainsKey(_currentItemId))
			{
				return;
			}
			Item item = _itemSet[_currentItemId];
			if (item == null)
			{
				SLogger.LogError(SLogger.LogComponents.Blocks, string.Format("Item with id: {0} not found in ItemSet!!!", _currentItemId));
				return;
			}
			// The mesh is built with the item's metadata, so different metadata for the same id
			// can look different.
			IMeshData meshData = item.BuildTool(_itemBuilder, _currentItemMetaData);
			if (_itemMesh != null)
			{
				Object.Destroy(_itemMesh);
			}
			Mesh mesh = new Mesh();
			_itemMesh = mesh;
			meshData.ToMesh(mesh, _playerBody.ItemRenderer);
			_playerBody.WeaponFilter.sharedMesh = mesh;
			_playerBody.WeaponGameObject.SetActive(true);
			// Blocks and other items use separate hand atlases. Position, rotation and scale come
			// from the item's enemy offsets.
			_playerBody.ItemRenderer.material = ((!item.IsBlock) ? _atlasResources.EnemyItemHandAtlas.Material : _atlasResources.EnemyBlockHandAtlas.Material);
			_playerBody.WeaponGameObject.transform.localPosition = item.EnemyItemOffset;
			_playerBody.WeaponGameObject.transform.localRotation = Quaternion.Euler(item.EnemyItemCorrectionRotate);
			_playerBody.WeaponGameObject.transform.localScale = item.EnemyItemScale;
			InitItemLight();
		}

		public void EnableRenderer(bool state)
		{
			_playerBody.BodyRenderer.gameObject.SetActive(state);
			EnableEquipment();
		}

		public void PlayStatusEffectWithColor(Color color)
		{
			// Stopping first makes a repeated call restart the effect with the new color.
			StopStatusEffect();
			_playerBody.StatusEffect.startColor = color;
			_playerBody.StatusEffect.gameObject.SetActive(true);
		}

		public void StopStatusEffect()
		{
			_playerBody.StatusEffect.gameObject.SetActive(false);
		}

		public void SetNickNameVisible(bool isVisible)
		{
			if (_nickVisible == isVisible)
			{
				return;
			}
			_nickVisible = isVisible;
			if (_nickVisible)
			{
				_nickName.color = ((!Enemy.IsFriend) ? _lastColorModelRenderer : Color.green);
			}
			else
			{
				// Hiding uses a fully transparent color rather than deactivating the object, which
				// VisibilityChecker handlers also toggle.
				_nickName.color = new Color(0f, 0f, 0f, 0f);
			}
		}

		private void ShowWeapon()
		{
			// The slot is cleared first, so WeaponType.None leaves an empty hand.
			DisableEquipment(true, false);
			if (_currentWeaponType.Equals(WeaponType.None))
			{
				return;
			}
			ItemTool itemTool = _itemSet[_currentItemId] as ItemTool;
			if (itemTool == null)
			{
				SLogger.LogError(SLogger.LogComponents.Blocks, string.Format("Item with id: {0} not found in ItemSet!!!", _currentItemId));
				return;
			}
			_playerBody.WeaponGameObject.SetActive(true);
			Rect weaponArmorTextureRect = _atlasResources.GetWeaponArmorTextureRect(itemTool.TextureName);
			_playerBody.WeaponFilter.mesh = _weaponModelFactory[_currentWeaponType];
			_playerBody.ItemRenderer.material = _atlasResources.WeaponArmorAtlas.Material;
			// The atlas rect becomes the texture offset and scale. A rect at (0.25, 0.5) sized
			// 0.125 by 0.125 maps that tile onto the whole weapon mesh.
			_playerBody.ItemRenderer.material.mainTextureOffset = new Vector2(weaponArmorTextureRect.xMin, weaponArmorTextureRect.yMin);
			_playerBody.ItemRenderer.material.mainTextureScale = new Vector2(weaponArmorTextureRect.width, weaponArmorTextureRect.height);
			_playerBody.WeaponGameObject.transform.localPosition = itemTool.EnemyItemOffset;
			_playerBody.WeaponGameObject.transform.localRotation = Quaternion.Euler(itemTool.EnemyItemCorrectionRotate);
			_playerBody.WeaponGameObject.transform.localScale = itemTool.EnemyItemScale;
			InitItemLight();
		}

		private void StopAllAnimation()
		{
			// The bool flags are cleared before Idle plays, so the animator cannot transition
			// straight back into digging, aiming or walking.
			StopDigAnimation();
			StopAimingAnimation();
			StopWalkAnimation();
			StopAnimation();
		}

		private void StopAnimation()
		{
			if (_playerBody.Animator.isActiveAndEnabled)
			{
				_playerBody.Animator.Play("Idle");
			}
		}

		private void PlayEatAnimation()
		{
			if (_playerBody.Animator.isActiveAndEnabled)
			{
				_playerBody.Animator.Play("Eating");
			}
		}

		private void StopDigAnimation()
		{
			if (_playerBody.Animator.isActiveAndEnabled)
			{
				_playerBody.Animator.SetBool("IsDigging", false);
			}
		}

		private void StartAimingAnimation()
		{
			if (_playerBody.Animator.isActiveAndEnabled)
			{
				_playerBody.Animator.SetBool("IsAiming", true);
				// Aiming always starts at the first bow stage. UnityEventServiceOnUpdate advances
				// it while the aim loop plays.
				_currentWeaponType = WeaponType.BowStepOne;
				_playerBody.WeaponFilter.mesh = _weaponModelFactory[_currentWeaponType];
				AudioSource.spatialBlend = 1f;
				AudioSource.PlayOneShot(_audio.PullingBow, _options.SoundVolume);
			}
		}

		private void StopAimingAnimation()
		{
			if (_playerBody.Animator.isActiveAndEnabled)
			{
				_playerBody.Animator.SetBool("IsAiming", false);
				// Only a bow returns to its plain mesh. Stopping the source also cuts the pulling
				// sound.
				if (IsBowInHand)
				{
					_currentWeaponType = WeaponType.Bow;
					_playerBody.WeaponFilter.mesh = _weaponModelFactory[_currentWeaponType];
					AudioSource.Stop();
				}
			}
		}

		private void WearArmor(bool renderersEnabled)
		{
			// With no armor stored, nothing changes, including _armored.
			if (_armor != null)
			{
				_armored = _armor.boot != 0 || _armor.chest != 0 || _armor.helmet != 0 || _armor.legging != 0;
				// Slots are applied as 3, 1, 2, 0 with their boot, chest, legging and helmet ids.
				// The tint pass runs after all models are set.
				ChangeArmor(3, _armor.boot, renderersEnabled);
				ChangeArmor(1, _armor.chest, renderersEnabled);
				ChangeArmor(2, _armor.legging, renderersEnabled);
				ChangeArmor(0, _armor.helmet, renderersEnabled);
				InitArmorLight();
			}
		}
	}
}
