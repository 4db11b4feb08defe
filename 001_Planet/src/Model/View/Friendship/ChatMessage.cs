using System.Runtime.Serialization;

namespace Planet.Model.View.Friendship
{
    /// <summary>
    /// One message of a friend chat, kept in the chat history file between sessions.
    /// </summary>
    [DataContract]
    public class ChatMessage
    {
        public ChatMessage(string message, bool isMine, bool isRead)
        {
            Message = message;
            IsMine = isMine;
            IsRead = isRead;
        }

        [DataMember]
        public string Message { get; private set; }

        /// <summary>
        /// True for a message the player sent.
        /// </summary>
        [DataMember]
        public bool IsMine { get; private set; }

        [DataMember]
        public bool IsRead { get; set; }
    }
}
