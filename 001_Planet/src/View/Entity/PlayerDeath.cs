/*
 * Shows the player body as a corpse when the player dies and drives the camera around it.
 * StartDieAnimation switches the body shader, shows the model, fires the death trigger, places the
 * camera above and behind the body, and hooks a per-frame update that either turns the camera
 * toward the killer or orbits the body. Reset unhooks that update and hides the model. ChangeArmor
 * and ChangeLightLevel keep the corpse's armor pieces and tint in step. Init must supply the
 * camera transform before StartDieAnimation runs.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Entity;
using Planet.Model.Map;
using Planet.Model.Map.Block;
using Planet.Model.Map.Item;
using Planet.Model.Map.Item.Data;
using Planet.Tools.Extensions;
using Planet.Tools.Map;
using Planet.View.Game.Toolbox.ArmorWindow.Components;
using UnityEngine;
using Uniject;
using Uniject.Impl;
using Object = UnityEngine.Object;

namespace Planet.View.Entity
{
    public class PlayerDeath : IPlayerDeath
    {
        private const string ArmorTextureName = "Armor";
        private const string DefaultShader = "Custom/Unlit Colored texture";
        private const string DeathParam = "IsDie";
        /// <summary>
        /// Used as the camera's height above the corpse in StartDieAnimation.
        /// </summary>
        private const float MaxDistanceCameraToCorpse = 1.5f;

        private readonly Shader _defaultShader;
        private readonly IPlayer _player;
        private readonly IPlayerBody _playerBody;
        private readonly IUnityEventService _unityEventService;
        private readonly IMap _map;
        private readonly IItemSet _itemSet;
        private readonly IAtlasResources _atlasResources;
        private ITransform _camera;

        public PlayerDeath(IPlayer player, IUnityEventService eventService, IPlayerBody playerBody,
            IMap map, IItemSet itemSet, IAtlasResources atlasResources)
        {
            _player = player;
            _unityEventService = eventService;
            _playerBody = playerBody;
            _map = map;
            _itemSet = itemSet;
            _atlasResources = atlasResources;
            _defaultShader = Shader.Find("Custom/Unlit Colored texture");
        }

        public Vector3i KillerPosition { get; set; }

        /// <summary>
        /// Converts the head's world position to map cell coordinates and checks whether that cell
        /// holds a solid block. A null block counts as not solid.
        /// </summary>
        private bool IsHeadInSolidBlock
        {
            get
            {
                var position = Vector3i.Unity2MapPosition(_playerBody.Head.gameObject.transform.position);
                var block = _map.GetBlock((position).X, position.Y, position.Z);
                return block is {IsSolid: true};
            }
        }

        private bool IsBodyInSolidBlock
        {
            get
            {
                var position = Vector3i.Unity2MapPosition(_playerBody.GetPosition());
                var block = _map.GetBlock((position).X, position.Y, position.Z);
                return block is {IsSolid: true};
            }
        }

        public void Init(ITransform camera)
        {
            _camera = camera;
        }

        public void Reset()
        {
            _unityEventService.Update -= UnityEventServiceOnDieAnimationUpdate;
            _playerBody.PlayerModel.SetActive(false);
        }


        /// <summary>
        /// Tints the body material and every armor piece of every type. The pumpkin head is outside
        /// ArmorModels and keeps its color.
        /// </summary>
        public void ChangeLightLevel(Color color)
        {
            _playerBody.BodyRenderer.material.color = color;
            foreach (var modelsByArmorType in _playerBody.ArmorModels)
            {
                foreach (var armorModel in modelsByArmorType.Value)
                {
                    armorModel.SetColor(color);
                }
            }
        }

        /// <summary>
        /// The array index is passed on as the slot id, and a null stack clears that slot with id
        /// 0. Example: {null, boots} calls ChangeArmor(0, 0, false) and then ChangeArmor(1,
        /// bootsId, true).
        /// </summary>
        public void ChangeArmor(ItemStack[] armors)
        {
            var slotId = 0;
            foreach (var itemStack in armors)
            {
                if (itemStack != null)
                {
                    ChangeArmor(slotId, itemStack.Item.BlockId, true);
                }
                else
                {
                    ChangeArmor(slotId, 0, false);
                }

                slotId++;
            }
        }

        public void StartDieAnimation(Vector3i killerPosition)
        {
            KillerPosition = killerPosition;

            _playerBody.BodyRenderer.material.shader = _defaultShader;

            _playerBody.Head.transform.localRotation = Quaternion.Euler(90, 0, 0);
            _playerBody.PlayerModel.SetActive(true);
            _playerBody.Animator.SetTrigger(DeathParam);

            // Offsets the camera behind the body along its facing, by half the bounding box
            // height. Example: an unrotated body 1.8 tall gives direction (0, 0, -0.9), so the
            // camera's local position is (0, 1.5, -0.9), looking straight down.
            var direction = _playerBody.Obj.Transform.LocalRotation * Vector3.back *
                _player.BoundingBox.Size.y / 2;
            _camera.LocalPosition = new Vector3(direction.x, MaxDistanceCameraToCorpse, direction.z);
            _camera.Rotation = Quaternion.LookRotation(Vector3.down);

            // The handler runs every frame until Reset removes it.
            _unityEventService.Update += UnityEventServiceOnDieAnimationUpdate;
        }

        public void SetDeadPlayerModelSkin(Texture2D texture, Vector2 textureOffset)
        {
            _playerBody.SetPlayerModelSkin(texture, textureOffset);
        }

        /// <summary>
        /// Shows or hides the models of one armor type. With no ItemArmor for the id (id 0, or an
        /// id that is not armor), the type comes from the slot index and its models are hidden. In
        /// that case id 86 toggles the pumpkin head, and any other id on the helmet slot hides it.
        /// A real helmet also hides the pumpkin. Example: ChangeArmor(2, 0, false) hides every
        /// model under (ArmorType)2.
        /// </summary>
        private void ChangeArmor(int slot, int armorId, bool renderersEnabled)
        {
            var enable = renderersEnabled;
            var armorData =
                (armorId == 0 ? null : _itemSet[armorId] as ItemArmor);
            ArmorType armorType;
            if (armorData == null)
            {
                armorType = (ArmorType) slot;
                if (armorId == 86)
                {
                    PutOnPumpkin(enable);
                }
                else if (armorType == ArmorType.Helmet)
                {
                    PutOnPumpkin(false);
                }

                enable = false;
            }
            else
            {
                armorType = armorData.Type;
                if (armorType == ArmorType.Helmet)
                {
                    PutOnPumpkin(false);
                }
            }

            var armors = _playerBody.ArmorModels[armorType];
            // The same atlas rect is used for every piece; only the material type from the armor
            // data varies.
            var armorTexture = _atlasResources.GetWeaponArmorTextureRect((ArmorTextureName));
            for (var i = 0; i < armors.Length; i++)
            {
                armors[i].Obj.SetActive(enable);
                // Materials are set only for real armor, so hidden pieces keep their previous
                // material.
                if (armorData != null) armors[i].SetMaterial((armorData.Material.Type), armorTexture);
            }
        }

        private void PutOnPumpkin(bool isPutOn)
        {
            _playerBody.PumpkinHead.Obj.SetActive(isPutOn);
        }

        /// <summary>
        /// Per-frame death camera. A nonzero KillerPosition turns the camera toward the killer,
        /// closing a Time.deltaTime fraction of the remaining rotation each frame. A zero position
        /// means orbit mode: the camera looks at the head and circles it at 30 degrees per second
        /// about the vertical axis. When the head is inside a solid block, it uses the body
        /// position as the pivot instead.
        /// </summary>
        private void UnityEventServiceOnDieAnimationUpdate()
        {
            if (!KillerPosition.Equals(Vector3i.Zero))
            {
                var endRotation = Quaternion.LookRotation((Vector3) KillerPosition - _camera.Position, Vector3.up);
                _camera.Rotation = Quaternion.Lerp(_camera.Rotation, endRotation,
                    Time.deltaTime);
            }
            else
            {
                var cameraPivotPoint = IsHeadInSolidBlock
                    ? _playerBody.GetPosition()
                    : _playerBody.Head.gameObject.transform.position;
                _camera.LookAt(cameraPivotPoint);
                _camera.Transform.RotateAround(cameraPivotPoint, Vector3.up, 30 * Time.deltaTime);
            }
        }
    }
}
