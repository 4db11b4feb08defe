/*
 * Base of the action classes here: each one declares its GameState values, and Logging is off
 * unless a subclass overrides it.
 */
using Planet.Enums;
using Planet.Tools;

public abstract class ProtoAction : Planet.Model.Network.Protobuf.Message
{
    public abstract GameState RequiredGameState { get; }
    public virtual bool Logging { get { return false; } }
}
