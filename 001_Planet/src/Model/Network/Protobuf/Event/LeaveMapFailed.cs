/*
 * Signals that leaving the map failed; it carries no payload and passes itself to
 * ProcessLeaveMapFailed.
 */
using Planet.Service.Network;
using ProtoBuf;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    public class LeaveMapFailed : ProtoEvent
    {
        public LeaveMapFailed(pMessage message)
            : base(message)
        {}

        public override pMessage.Type EventType
        {
            get
            {
                return pMessage.Type.LEAVE_MAP_FAILED_EVENT;
            }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            processEventService.ProcessLeaveMapFailed(this);
        }
    }
}
