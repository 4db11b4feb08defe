/*
 * Renders the player figure in the armor window. It shows or hides armor models per armor type,
 * textures them from an atlas region, swaps the helmet for a pumpkin head and displays the held
 * weapon. The atlas resources, weapon model factory, item builder and pumpkin item arrive through
 * setters after construction. They must be set before the wear, pumpkin and weapon methods run,
 * because those methods read them without checks. All visual state lives on the inherited
 * PlayerBody; this class only switches its objects on and off and assigns meshes, materials and
 * texture offsets.
 */
namespace Player.View.Game.Toolbox.ArmorWindow.Components {
    using System;
    using Planet.View.Game.Toolbox.ArmorWindow;
    using Planet.Enums;
    using Planet.Model.Atlas;
    using Planet.Model.Map;
    using Planet.Model.Map.Block.Builder;
    using Planet.Model.Map.Item;
    using static Planet.Model.Map.Item.Data.ArmorMaterial;
    using Planet.View.Shared.PlayerIcon;
    using Planet.Tools.Extensions;
    using Planet.Tools.NGUIExtensions;
    using Uniject;
    using Uniject.Impl;
    using UnityEngine;
    using Planet.View.Entity;

    public class ArmorPlayerIcon : PlayerIcon {

        /// <summary>
        /// Atlas key for the single armor texture region shared by every armor piece and material;
        /// ArmorModel.SetMaterial picks the part of it for each material.
        /// </summary>
        private const string ArmorTextureName = "Armor";
        private const string DefaultShaderPath = "Custom/Unlit Colored texture";

        private IAtlasResources _atlasResources;
        private IWeaponModelFactory _weaponModelFactory;
        private IItemBuilder _itemBuilder;

        [Specify]
        private UISprite _background;

        private Item _pumpkinItem;
        /// <summary>
        /// Set after the first put-on, so the pumpkin mesh is built at most once per icon, even if
        /// no pumpkin item had been supplied at that moment.
        /// </summary>
        private bool _isPumpkinInitialized;

        public ArmorPlayerIcon(TestableGameObject obj) : base(obj) {
            // The shader found at DefaultShaderPath is looked up once and given to the pumpkin
            // head and to every armor model of every type, replacing whatever shader their
            // materials came with.
            var defaultShader = Shader.Find(DefaultShaderPath);
            PlayerBody.PumpkinHead.Shader = defaultShader;
            foreach (var armorModelsViewByType in PlayerBody.ArmorModels) {
                foreach (var armorModel in armorModelsViewByType.Value) {
                    armorModel.Shader = defaultShader;
                }
            }
        }

        public void SetAtlasResources(IAtlasResources atlasResources) {
            _atlasResources = atlasResources;
        }

        public void SetWeaponModelFactory(IWeaponModelFactory weaponModelFactory) {
            _weaponModelFactory = weaponModelFactory;
        }

        public void SetPumpkinItem(Item pumpkinItem) {
            _pumpkinItem = pumpkinItem;
        }

        public void SetItemBuilder(IItemBuilder itemBuilder) {
            _itemBuilder = itemBuilder;
        }

        public Vector2 Size {
            // Size in parent space: the background's width and height multiplied by the icon's
            // local scale, e.g. a 200x300 background at scale 0.5 gives 100x150.
            get { return new Vector2(_background.width * GetLocalScale().x, _background.height * GetLocalScale().y); }
        }

        public void RemoveArmor(ArmorType armorType) {
            // The indexer assumes PlayerBody has an entry for every ArmorType passed in; all
            // models of that type are hidden.
            var armorModels = PlayerBody.ArmorModels[armorType];

            for (var i = 0; i < armorModels.Length; i++) {
                armorModels[i].Obj.SetActive(false);
            }

            // Removing the helmet also takes off a visible pumpkin, so the head is left bare.
            if (armorType.Equals(ArmorType.Helmet) && PlayerBody.PumpkinHead.Obj.activeSelf) {
                RemovePumpkin();
            }
        }

        public void WearArmor(ArmorType armorType, ArmorMaterialType armorMaterialType) {
            var armorModels = PlayerBody.ArmorModels[armorType];
            // One atlas rect is fetched for all pieces; each model then offsets into it according
            // to the material.
            var textureRect = _atlasResources.GetWeaponArmorTextureRect(ArmorTextureName);

            for (var i = 0; i < armorModels.Length; i++) {
                var armorModel = armorModels[i];
                armorModel.Obj.SetActive(true);
                armorModel.SetMaterial(armorMaterialType, textureRect);
            }
        }

        public void WearPumpkin() {
            // The helmet is removed first, which also takes off any pumpkin already shown, and
            // then the pumpkin is put on.
            RemoveArmor(ArmorType.Helmet);
            PutOnPumpkin(true);
        }

        public void RemovePumpkin() {
            PutOnPumpkin(false);
        }

        public void SetItemGameObject(ItemStack item) {
            // A stack counts as a weapon only when its item id is a key in
            // WeaponCollection.WeaponTypes; null stacks and other items hide the weapon.
            if (item != null && WeaponCollection.WeaponTypes.ContainsKey(item.Item.Id)) {
                ShowWeapon(item);
            } else {
                DisableAllWeapons();
            }
        }

        private void PutOnPumpkin(bool isPutOn) {
            if (isPutOn) {
                // The pumpkin material is refreshed from the transparent atlas on every put-on,
                // never on removal.
                PlayerBody.PumpkinMaterial = _atlasResources.TransparentAtlas.Material;
            }

            // Removals, and put-ons after the first, pass no mesh data, so the body keeps whatever
            // pumpkin mesh it was given before.
            if (_isPumpkinInitialized || !isPutOn) {
                PlayerBody.PutOnPumpkin(isPutOn, null);
                return;
            }

            // First put-on only: the mesh is built from the pumpkin item with the injected
            // builder, or left null when no item was set.
            var pumpkinMeshData = _pumpkinItem != null ? _pumpkinItem.BuildTool(_itemBuilder) : null;
            PlayerBody.PutOnPumpkin(true, pumpkinMeshData);

            _isPumpkinInitialized = true;
        }

        private void ShowWeapon(ItemStack itemStack) {
            // Hiding first means an item mapped to WeaponType.None leaves no weapon visible after
            // the early return.
            DisableAllWeapons();

            var weaponType = WeaponCollection.WeaponTypes[itemStack.Item.Id];
            if (weaponType.Equals(WeaponType.None)) {
                return;
            }

            PlayerBody.WeaponGameObject.SetActive(true);

            var textureRect = _atlasResources.GetWeaponArmorTextureRect(itemStack.Item.TextureName);

            PlayerBody.WeaponFilter.mesh = _weaponModelFactory[weaponType];
            // The material samples the item's atlas rect: offset at its lower-left corner, scale
            // equal to its size.
            PlayerBody.WeaponRenderer.material.mainTextureOffset = new Vector2(textureRect.xMin, textureRect.yMin);
            PlayerBody.WeaponRenderer.material.mainTextureScale = new Vector2(textureRect.width, textureRect.height);

            // Position, rotation and scale come from per-item armor-window correction values, so
            // each weapon is placed by its own data.
            PlayerBody.WeaponGameObject.transform.localPosition = itemStack.Item.ArmorWindowItemOffset;
            PlayerBody.WeaponGameObject.transform.localRotation = Quaternion.Euler(itemStack.Item.ArmorWindowItemCorrectionRotate);
            PlayerBody.WeaponGameObject.transform.localScale = itemStack.Item.ArmorWindowItemCorrectionScale;
        }

        private void DisableAllWeapons() {
            PlayerBody.WeaponGameObject.SetActive(false);
        }
    }
}
