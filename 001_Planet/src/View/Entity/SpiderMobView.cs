/*
 * Shows the spider mob, choosing its skin from the entity's color and swapping shaders when the
 * mob is hidden or shown. The constructor looks up three shaders by path and stores the default
 * and outline ones in base-class properties. Initialize works out a texture offset from the color
 * before the base initialization runs. EnableRenderer then either restores that offset and the
 * normal shaders, or applies a fixed offset and the invisibility shader.
 */
using Planet.Model.Entity;
using Planet.Model.Options;
using UnityEngine;
using Uniject;
using Uniject.Impl;
using protocol;

namespace Planet.View.Entity
{
    public class SpiderMobView : MobEntityView, ISpiderMobView 
    {
        private const string DefaultShaderPath = "Custom/Masked Tint";
        private const string OutlineShaderPath = "Custom/Outline Tint";
        private const string InvisibilityShaderPath = "Custom/UnlitAlphaTransparent2Faces";

        private readonly Shader _defaultShader;
        private readonly Shader _outlineShader;
        private readonly Shader _invisibilityShader;

        private Vector2 _skinTextureOffset;

        public SpiderMobView([Resource("Prefabs/Entity/Spider",
                         Name = "Spider", ScenePath = "Entities/Mobs")] TestableGameObject obj,
                         ISpiderMob spiderMapEntity, ISetupProtocolSettings protocolSettings, IUnityEventService eventService) 
            : base(obj, spiderMapEntity, protocolSettings, eventService)
        {
            // Shader.Find yields null for a path that is not in the build, so each cached shader
            // may be null.
            DefaultShader = _defaultShader = Shader.Find(DefaultShaderPath);
            OutlineShader = _outlineShader = Shader.Find(OutlineShaderPath);
            _invisibilityShader = Shader.Find(InvisibilityShaderPath);
        }
        public override void Initialize(long id, pMapPosition mapPosition, pMapEntity mapEntity)
        {            
            // The sheet number picks one cell of the skin sheet by steps of 0.5. A sheet number of
            // 0 gives an offset of (0, 0), 1 gives (0.5, 0.5) and 2 gives (1.0, 0.5).
            var sheetNumber = MathU.Clamp(mapEntity.color, 0, 3);
            _skinTextureOffset= new Vector2(0.5f  * sheetNumber, 0.5f * MathU.Clamp01(sheetNumber));

            // The offset is stored before base initialization runs, so it is already set if the
            // base turns the renderer on during that call.
            base.Initialize(id, mapPosition, mapEntity);
        }

        protected override void EnableRenderer(bool state)
        {
            // When hidden, a fixed offset of (0.5, 0) replaces the color-based one. Showing the
            // mob restores the offset computed in Initialize, which stays (0, 0) if Initialize has
            // not run yet.
            ModelRenderer.material.mainTextureOffset = state? _skinTextureOffset : new Vector2(0.5f, 0);

            // While hidden, both base shader properties point at the invisibility shader, so any
            // later code that reads them applies that shader rather than the normal one.
            OutlineShader = state ? _outlineShader : _invisibilityShader;
            DefaultShader = state ? _defaultShader : _invisibilityShader;

            // Only hiding sets the material's shader directly. Showing leaves the material as it
            // is and relies on the restored DefaultShader and OutlineShader.
            if(!state)
                ModelRenderer.material.shader = _invisibilityShader;
        }
    }
}
