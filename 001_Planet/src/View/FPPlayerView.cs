/*
 * Adapts the player view to first person, where the player's own death model receives the skin,
 * light and armor changes. Initialize keeps the environment controller so that light levels can be
 * turned into colors. SetLight and UpdateArmor remember the last light level and armor set.
 * StartDieAnimation re-applies both to the death model once the base has started dying, so the
 * body looks like the living player did.
 */
using Planet.Controller.Environment;
using Planet.Model.Entity;
using Planet.Model.Map.Item;
using Planet.Tools;
using Planet.Tools.Map;
using Planet.View.Entity;
using UnityEngine;
using Uniject;
using Uniject.Impl;

namespace Planet.View
{
    public class FPPlayerView : PlayerView
    {
        private IEnvironmentController _environmentController;
        /// <summary>
        /// The last light level passed to SetLight. It is replayed onto the death model in
        /// StartDieAnimation.
        /// </summary>
        private byte _prevLightLevel;
        /// <summary>
        /// The last armor set passed to UpdateArmor. It stays null until that method is first
        /// called.
        /// </summary>
        private ItemStack[] _prevArmors;

        public FPPlayerView(IPlayer player, IPlayerEntity playerEntity, IPlayerMove playerMove, 
                            IUnityEventService unityEventService, IGenericFactory<IPlayerDeath> playerDeathFactory, 
                            IPlayerCameraView cameraView, IAnimationView animationView) 
            : base(player, playerEntity, playerMove, unityEventService, playerDeathFactory)
        {
            PlayerCameraView = cameraView;
            PlayerRendererView = animationView;
            // The body transform wraps the entity's camera object, so body rotation turns the
            // camera rig.
            Body = new UnityTransform(playerEntity.CameraObj);
        }

        public override void Initialize(IEnvironmentController environmentController)
        {
            base.Initialize(environmentController);
            _environmentController = environmentController;
        }

        public override void WalkAnimation(bool state, bool isSneaking = false)
        {
            // With gravity on, every request passes through. With gravity off, only a request
            // whose state is false passes, so a walk can be stopped but not started; for example,
            // IsGravity false with state true is dropped.
            if (Player.IsGravity || Player.IsGravity == state)
            {
                base.WalkAnimation(state, isSneaking);
            }
        }

        public override void SetPlayerModelSkin(Texture2D texture, Vector2 textureOffset)
        {
            // The skin is not passed to the base; it only reaches the death model, and only when
            // one exists.
            if (PlayerDeath != null)
            {
                PlayerDeath.SetDeadPlayerModelSkin(texture, textureOffset);
            }
        }

        public override void SetLight(byte lightLevel)
        {
            base.SetLight(lightLevel);
            // The level is stored before the null checks, so a level set before death is still
            // known when StartDieAnimation runs.
            _prevLightLevel = lightLevel;

            if (PlayerDeath == null || _environmentController == null) return;
            var lightColor =_environmentController.LightLevelToColor(lightLevel);
            PlayerDeath.ChangeLightLevel(lightColor);
        }

        public override void StartDieAnimation()
        {
            base.StartDieAnimation();
            if (PlayerDeath == null || _environmentController == null) return;
            // The stored level is converted rather than a fresh one, because no new level is given
            // at the moment of death.
            var lightColor = _environmentController.LightLevelToColor(_prevLightLevel);
            PlayerDeath.ChangeLightLevel(lightColor);
            PlayerDeath.ChangeArmor(_prevArmors);
        }

        public override void UpdateArmor(ItemStack[] armors)
        {
            base.UpdateArmor(armors);
            // The armor is stored even when there is no death model, for the same replay in
            // StartDieAnimation.
            _prevArmors = armors;
            if (PlayerDeath == null) return;
            PlayerDeath.ChangeArmor(armors);
        }
    }
}
