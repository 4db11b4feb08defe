/*
 * Completes a tutorial step when a put-block action for the goal's block type leaves the local
 * server. Activate in the base class subscribes to the server's ActionSent event.
 * LocalServerOnActionSent then checks each sent action, and a match calls Complete, which
 * unsubscribes and raises Completed once.
 */
using Planet.Enums;
using Planet.Enums.LangResources;
using Planet.Model.Map.Block;
using Planet.Model.Network.Protobuf.Elements;
using Planet.Service.Network;
using Planet.Service.Tutorial;
using Planet.Tools;
using protocol;

namespace Planet.Model.Tutorial
{
    /// <summary>
    /// Put a block: reached when the tutorial sends a put-block action with the goal's block. The
    /// actions are followed through the tutorial's local server, which is its action service.
    /// </summary>
    public class PutBlockTutorialGoal : TutorialGoal
    {
        /// <summary>
        /// Null when the action service is not a local server. Subscribe and Unsubscribe then do
        /// nothing, so no sent action can complete the goal.
        /// </summary>
        private readonly ILocalServer _localServer;

        public PutBlockTutorialGoal(IProcessActionService processActionService, IBlockSet blockSet, int blockId)
            : base(TutorialGoalType.PutBlock, LangTable.Get("PutBlock", "Tutorial"))
        {
            BlockId = blockId;
            _localServer = processActionService as ILocalServer;

            if (_localServer == null)
            {
                SLogger.LogError("The tutorial's action service is not its local server; the put block goal can't be followed");
            }

            // A null block set skips this check. An unknown id is only logged, and the goal is
            // still built with it.
            if (blockSet != null && !blockSet.IsPresent(blockId))
            {
                SLogger.LogError(string.Format("There is no block with id {0} for the put block goal", blockId));
            }
        }

        public int BlockId { get; private set; }

        public override void Unsubscribe()
        {
            if (_localServer != null)
            {
                _localServer.ActionSent -= LocalServerOnActionSent;
            }
        }

        protected override void Subscribe()
        {
            if (_localServer != null)
            {
                _localServer.ActionSent += LocalServerOnActionSent;
            }
        }

        private void LocalServerOnActionSent(ProtoAction protoAction)
        {
            pMessage message = protoAction.Msg;
            // Other action types, and put-block messages without their body, are ignored.
            if (message.type != pMessage.Type.PUT_BLOCK_ACTION || message.put_block_action == null)
            {
                return;
            }

            // Only the block type extracted from the block's TDL is compared, so any other data in
            // the TDL does not matter.
            if (TDLBlockParser.ExtractType(message.put_block_action.block_tdl) == BlockId)
            {
                Complete();
            }
        }
    }
}
