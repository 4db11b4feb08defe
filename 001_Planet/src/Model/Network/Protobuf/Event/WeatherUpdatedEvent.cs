/*
 * Wraps an incoming pMessage that carries a weather update, reports its type as
 * WEATHER_UPDATED_EVENT, and hands the weather state to the event service when processed.
 */
using Planet.Model.Network.Protobuf;
using Planet.Service.Network;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    class WeatherUpdatedEvent : ProtoEvent
    {
        private readonly pWeatherUpdatedEvent _event;

        public WeatherUpdatedEvent(pMessage message)
            : base(message)
        {
            if (message.weather_updated_event != null)
            {
                _event = message.weather_updated_event;
            }
        }

        public override pMessage.Type EventType
        {
            get { return pMessage.Type.WEATHER_UPDATED_EVENT; }
        }

        /// <summary>
        /// Only the state field is forwarded; the rest of the payload is not read here.
        /// </summary>
        public override void ProcessEvent(IProcessEventService processEventService)
        {
            processEventService.ProcessWeatherUpdatedEvent(_event.state);
        }
    }
}
