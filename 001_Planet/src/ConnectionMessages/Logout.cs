using protocol;

namespace Planet.ConnectionMessages
{
    /// <summary>
    /// The message that ends the client's connection: the disconnect action, sent when the
    /// application quits. Once it has gone out, the socket can be closed.
    /// </summary>
    public static class Logout
    {
        public const pMessage.Type TYPE = pMessage.Type.DISCONNECT_ACTION;
    }
}
