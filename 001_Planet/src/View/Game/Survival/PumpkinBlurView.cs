/*
 * Overlay that shows the pumpkin_blur region of the weapon/armor atlas. The constructor anchors
 * the widget to the UI root and pushes it 250 units along local Z. It then copies the whole atlas
 * texture into a new readable ARGB32 texture and points the UITexture's UV rectangle at that
 * region.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Item.Data;
using Planet.Tools.NGUIExtensions;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Game.Survival
{
    public class PumpkinBlurView : View, IPumpkinBlurView
    {
        private const string TextureName = "pumpkin_blur";
        [Specify]
        private UIWidget _widget;
        [Specify("PumpkinTexture")]
        private UITexture _uiTexture;

        public PumpkinBlurView(
            [Resource("Prefabs/View/Game/HUD/PumpkinBlur", ScenePath = "UI Root/Game/Survival")] TestableGameObject obj,
            IUIRootInheritor uiRoot, IAtlasResources atlasResources
        ) : base(obj)
        {
            _widget.SetUnifiedAnchor(uiRoot.Transform);

            Obj.Transform.LocalPosition += new Vector3(0, 0, 250f);

            var rec = atlasResources.GetWeaponArmorTextureRect(TextureName);
            var width = atlasResources.WeaponArmorAtlas.Material.mainTexture.width;
            var height = atlasResources.WeaponArmorAtlas.Material.mainTexture.height;
            //Thank u, Unity, for additional shit
            var readable = new Texture2D(width, height, TextureFormat.ARGB32, false);
            readable.SetPixels((atlasResources.WeaponArmorAtlas.Material.mainTexture as Texture2D).GetPixels(0,0,width, height));
            readable.filterMode = FilterMode.Bilinear;
            readable.Apply();
            _uiTexture.mainTexture = readable;
            // uvRect takes normalized coordinates, so the atlas rect for the texture name is used
            // directly as UVs into the copied texture.
            _uiTexture.uvRect = new Rect(rec.xMin, rec.yMin, rec.width, rec.height);
        }
    }
}
