/*
 * Sets up the third-person player view. It hands the injected camera view and animation view to
 * the base class, uses the player body object's transform as the body, and passes skin changes
 * through to the body.
 */
using Planet.Model.Entity;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Entity
{
    /// <summary>
    /// Logic for Third-Person Player View
    /// </summary>
    public class TPPlayerView : PlayerView
    {
        private readonly IPlayerBody _playerBody;

        public TPPlayerView(IPlayer player, IPlayerEntity playerEntity, IPlayerMove playerMove,
            IUnityEventService unityEventService, IGenericFactory<IPlayerDeath> playerDeathFactory,
            IPlayerCameraView cameraView, IAnimationView animationView, IPlayerBody playerBody)
            : base(player, playerEntity, playerMove, unityEventService, playerDeathFactory)
        {
            _playerBody = playerBody;

            PlayerCameraView = cameraView;
            PlayerRendererView = animationView;

            // Later body transforms in the base class act on the shared player body object.
            Body = playerBody.Obj.Transform;
        }

        public override void SetPlayerModelSkin(Texture2D texture, Vector2 textureOffset)
        {
            _playerBody.SetPlayerModelSkin(texture, textureOffset);
        }
    }

}
