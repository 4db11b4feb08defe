/*
 * Wraps a hit on one entity, given by its id and the chunk it is in, into hit_entity_action in
 * Msg. Only the chunk's X and Z are sent.
 */
using System;
using Planet.Enums;
using Planet.Tools.Map;
using protocol;

namespace Planet.Model.Network.Protobuf.Action
{
    public class HitEntityAction : ProtoAction
    {
        public HitEntityAction(long entityId, Vector2i chunkPosition)
        {
            var hitEntityAction = new pHitEntityAction
            {
                entity_id = entityId,
                chunk_position = new pChunkPosition
                {
                    x = chunkPosition.X,
                    z = chunkPosition.Z
                }
            };
            Msg.hit_entity_action = hitEntityAction;
        }

        public override pMessage.Type ProtoActionType { get { return pMessage.Type.HIT_ENTITY_ACTION; } }
        protected override ProtoBuf.IExtensible ProtoMessage { get { return Msg.hit_entity_action; } }
        /// <summary>
        /// Tied to GameState.OnMap, like the other in-world actions here.
        /// </summary>
        public override GameState RequiredGameState { get { return GameState.OnMap; } }
    }
}
