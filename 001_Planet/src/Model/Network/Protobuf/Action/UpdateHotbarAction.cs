/*
 * Builds the request that sends the hotbar contents as a list of ints in Msg.update_hotbar_action;
 * it is allowed only in the OnMap state.
 */
using Planet.Enums;
using ProtoBuf;
using protocol;
using System.Collections.Generic;

namespace Planet.Model.Network.Protobuf.Action
{
    class UpdateHotbarAction : ProtoAction
    {
        public UpdateHotbarAction(IEnumerable<int> hotBar)
        {
            pUpdateHotbarAction action = new pUpdateHotbarAction();
            // The sequence is enumerated once and its ints are appended in order.
            action.hotbar.AddRange(hotBar);
            Msg.update_hotbar_action = action;
        }

        public override pMessage.Type ProtoActionType
        {
            get { return pMessage.Type.UPDATE_HOTBAR_ACTION; }
        }

        protected override IExtensible ProtoMessage
        {
            get { return Msg.update_hotbar_action; }
        }

        public override GameState RequiredGameState
        {
            get { return GameState.OnMap; }
        }

        public override string ToString()
        {
            // Each entry is followed by "; ", including the last. Hotbar [4, 7] becomes "4; 7; ",
            // and an empty hotbar leaves the text empty.
            string hotbar = string.Empty;
            for (int i = 0; i < Msg.update_hotbar_action.hotbar.Count; i++)
                hotbar += Msg.update_hotbar_action.hotbar[i] + "; ";
            return string.Format("{0}: [hotbar:{1}]", ProtoMessage, hotbar);
        }
    }
}
