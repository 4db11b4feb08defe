/*
 * Base class for the server event wrappers. Each subclass names the message type it accepts, and
 * this constructor rejects a pMessage of any other type. Subclasses dispatch through ProcessEvent
 * to the matching IProcessEventService method and may override priority, logging and task type.
 */
using protocol;
using Planet.Service.Network;
using Planet.Model.Network.Protobuf.Exception;
using Planet.Enums.Thread;

namespace Planet.Model.Network.Protobuf.Event
{
	public abstract class ProtoEvent
	{
		public pMessage Message { get; protected set; }

		public abstract pMessage.Type EventType { get; }

		protected ProtoEvent(pMessage message)
		{
			// The overridden EventType is read before the subclass constructor body runs, which
			// works because every override shown returns a constant. For example, a CHAT_EVENT
			// message given to PingEvent throws IllegalActionException.
			if (message.type != EventType)
			{
				throw new IllegalActionException(string.Format(
					"set message {0} is not {1} type", message.type, EventType));
			}
			else
			{
				this.Message = message;
			}
		}

		public abstract void ProcessEvent(IProcessEventService processEventService);

		public virtual Priority EventPriority
		{
			get
			{
				return Priority.MainThread;
			}
		}

		public virtual bool Logging
		{
			get
			{
				return false;
			}
		}

		public virtual TaskType TaskType
		{
			get
			{
				return TaskType.Default;
			}
		}
	}
}
