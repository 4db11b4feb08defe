/*
 * Wraps a repeated list of rewarded-task records under field 1 so the whole set travels as one
 * protobuf-net message.
 */
namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"dRewardedTasks")]
  public class dRewardedTasks : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Created with the object and never replaced; deserializing into an existing instance adds
    /// entries, and nothing here merges two records of the same task type.
    /// </summary>
    private readonly global::System.Collections.Generic.List<dRewardedTask> _tasks = new global::System.Collections.Generic.List<dRewardedTask>();
    [global::ProtoBuf.ProtoMember(1, Name=@"tasks", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<dRewardedTask> tasks
    {
      get { return _tasks; }
    }
  		
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
