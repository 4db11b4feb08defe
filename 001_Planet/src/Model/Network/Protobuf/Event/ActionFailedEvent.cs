/*
 * Wraps the server's report that an earlier action was rejected. It keeps the action_failed_event
 * sub-message, passes that message's action type and error code to the event service, and is
 * logged.
 */
using System;
using Planet.Service.Network;
using ProtoBuf;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    public class ActionFailedEvent :  ProtoEvent
    {
        private readonly pActionFailedEvent _event;

        public ActionFailedEvent(pMessage message)
            : base(message)
        {
            // ProcessEvent and ToString read _event, so they expect the message to carry this
            // sub-message.
            if (message.action_failed_event != null)
            {
                _event = message.action_failed_event;
            }
        }

        public override pMessage.Type EventType
        {
            get
            {
                return pMessage.Type.ACTION_FAILED_EVENT;
            }
        }

        public override bool Logging
        {
            get
            {
                return true;
            }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            processEventService.ProcessActionFailedEvent(_event.action_type, _event.error_code, true);
        }

        public override string ToString()
        {
            // action_type is turned into text and parsed as pMessage.Type, so the log shows it in
            // enum form.
            return String.Format("{0}: [error_code:{1}, action_type:{2}]", 
                                 EventType,
                                 _event.error_code,
                                 (pMessage.Type)Enum.Parse(typeof(pMessage.Type), _event.action_type.ToString()));
        }
    }
}
