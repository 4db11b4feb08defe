using System;
using System.Collections.Generic;
using Planet.Controller;
using Planet.Model.Network.Protobuf.Action;
using Planet.Service.Network;
using Planet.Service.Options;
using protocol;
using Uniject.Interface;

namespace Planet.Service.Tutorial
{
    /// <summary>
    /// The tutorial's action service. Each action is sent on as usual and then reported through
    /// ActionSent; a respawn action also raises Respawn. While the tutorial runs the look radius
    /// option is the tutorial's own, and RestoreLookRadius puts the player's back.
    /// </summary>
    public class LocalServer : ProcessActionService, ILocalServer
    {
        /// <summary>
        /// The radius the tutorial world is built with, the same one a respawn sets again.
        /// </summary>
        public const int TutorialLookRadius = 3;

        private readonly IOptionsService _optionsService;
        private readonly int _savedLookRadius;
        private bool _lookRadiusRestored;

        public LocalServer(IActionFactory actionFactory, IThreadController threadController, INetworkService networkService, IOptionsService optionsService)
            : base(actionFactory, threadController)
        {
            _optionsService = optionsService;

            InitializeNetworkService(networkService);

            _savedLookRadius = _optionsService.Options.ChunkletLookRadius;
            _optionsService.SetChunkletLookRadius(TutorialLookRadius);
        }

        public event Action<pMessage> ActionSent;

        public event Action Respawn;

        public int TaskToRestart { get; set; }

        public void RestoreLookRadius()
        {
            if (_lookRadiusRestored)
            {
                return;
            }

            _lookRadiusRestored = true;
            _optionsService.SetChunkletLookRadius(_savedLookRadius);
        }

        public new IList<IReleasable> Release()
        {
            RestoreLookRadius();
            ActionSent = null;
            Respawn = null;
            return base.Release();
        }

        protected override void Send(ProtoAction protoAction, bool ignoreGameState = false)
        {
            base.Send(protoAction, ignoreGameState);

            if (protoAction == null)
            {
                return;
            }

            var actionSent = ActionSent;
            if (actionSent != null) actionSent(protoAction.Msg);

            if (protoAction.ProtoActionType == pMessage.Type.RESPAWN_ACTION)
            {
                var respawn = Respawn;
                if (respawn != null) respawn();
            }
        }
    }
}
