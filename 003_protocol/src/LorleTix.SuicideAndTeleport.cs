  /*
   * Serializes and deserializes three protocol messages with protobuf-net's ProtoReader and
   * ProtoWriter: a failed chunk-subscription event, a suicide action and a teleport action. Each
   * Read consumes field headers until the reader returns zero. It creates the target object lazily
   * on the first field and registers it with NoteObject, so an empty message still yields a fresh
   * instance. Nested chunk positions are handed to other Read/Write overloads of this partial
   * class between StartSubItem and EndSubItem. Unknown fields are kept as extension data and
   * written back after the known fields, and enum values outside their accepted ranges raise an
   * exception.
   */
  using protocol;
  using System;
  using System.Collections.Generic;
  using ProtoBuf;
  using ProtoBuf.Meta;
  
  public sealed partial class LorleTix : TypeModel
  {
      /// <summary>
      /// Fills a passed-in pSubscribeChunksFailedEvent in place, or creates one when the first
      /// field or the end of input is reached while obj is still null.
      /// </summary>
      private static pSubscribeChunksFailedEvent Read(pSubscribeChunksFailedEvent obj, ProtoReader source)
      {
          // Holds the last accepted error code; it is assigned only after the range check, so a
          // rejected value never reaches obj.
          ActionError errorCode = default(ActionError);
          int num;
          while ((num = source.ReadFieldHeader()) > 0)
          {
              int num2;
              // Field 1 is the error code, read as a varint Int32.
              if (num == 1)
              {
                  if (obj == null)
                  {
                      pSubscribeChunksFailedEvent created = new pSubscribeChunksFailedEvent();
                      ProtoReader.NoteObject(created, source);
                      obj = created;
                  }
                  num2 = source.ReadInt32();
                  // Accepts 1..94 except the gaps 6, 41, 50 and 65; for example 7 is cast to
                  // ActionError, while 6 or 95 makes ThrowEnumException abort the read.
                  if (num2 >= 1 && num2 <= 94 && num2 != 6 && num2 != 41 && num2 != 50 && num2 != 65)
                  {
                      errorCode = (ActionError)num2;
                  }
                  else
                  {
                      source.ThrowEnumException(typeof(ActionError), num2);
                  }
                  obj.error_code = errorCode;
                  continue;
              }
              // Field 2 is the repeated chunk list, where each element is a length-prefixed nested
              // pChunkPosition.
              if (num == 2)
              {
                  if (obj == null)
                  {
                      pSubscribeChunksFailedEvent created = new pSubscribeChunksFailedEvent();
                      ProtoReader.NoteObject(created, source);
                      obj = created;
                  }
                  List<pChunkPosition> subscribed_chunks = obj.subscribed_chunks;
                  if (subscribed_chunks == null)
                  {
                      subscribed_chunks = new List<pChunkPosition>();
                  }
                  // Remembers the field number so the loop below keeps consuming elements while
                  // the next header repeats it.
                  num2 = source.FieldNumber;
                  do
                  {
                      List<pChunkPosition> chunks = subscribed_chunks;
                      // StartSubItem confines reading to this element's length prefix, and
                      // EndSubItem must follow the nested Read to move the reader past the
                      // element.
                      SubItemToken token = ProtoReader.StartSubItem(source);
                      // A null instance is passed so each element is read into a fresh
                      // pChunkPosition rather than into an earlier one.
                      pChunkPosition value = LorleTix.Read((pChunkPosition)null, source);
                      ProtoReader.EndSubItem(token, source);
                      chunks.Add(value);
                  }
                  while (source.TryReadFieldHeader(num2));
                  continue;
              }
              if (obj == null)
              {
                  pSubscribeChunksFailedEvent created = new pSubscribeChunksFailedEvent();
                  ProtoReader.NoteObject(created, source);
                  obj = created;
              }
              // Any other field number is stored as extension data on obj instead of being
              // discarded, so it can be emitted again by a later write.
              source.AppendExtensionData(obj);
          }
          // Reached when no field was read, for example with an empty buffer, so an empty event is
          // returned instead of null.
          if (obj == null)
          {
              pSubscribeChunksFailedEvent result = new pSubscribeChunksFailedEvent();
              ProtoReader.NoteObject(result, source);
              obj = result;
          }
          return obj;
      }
      
      /// <summary>
      /// Serializes pSuicideAction, which has no known fields of its own.
      /// </summary>
      private static void Write(pSuicideAction obj, ProtoWriter dest)
      {
          // Only the exact type is accepted; a derived type throws through ThrowUnexpectedSubtype
          // rather than being written as the base type.
          if (obj.GetType() != typeof(pSuicideAction))
          {
              TypeModel.ThrowUnexpectedSubtype(typeof(pSuicideAction), obj.GetType());
          }
          // Writes only the extension data that Read captured earlier.
          ProtoWriter.AppendExtensionData(obj, dest);
      }
      
      /// <summary>
      /// No field numbers are recognised here, so every field goes into extension data on a lazily
      /// created pSuicideAction.
      /// </summary>
      private static pSuicideAction Read(pSuicideAction obj, ProtoReader source)
      {
          for (int num = source.ReadFieldHeader(); num > 0; num = source.ReadFieldHeader())
          {
              if (obj == null)
              {
                  pSuicideAction created = new pSuicideAction();
                  ProtoReader.NoteObject(created, source);
                  obj = created;
              }
              source.AppendExtensionData(obj);
          }
          if (obj == null)
          {
              pSuicideAction result = new pSuicideAction();
              ProtoReader.NoteObject(result, source);
              obj = result;
          }
          return obj;
      }
      
      /// <summary>
      /// Emits fields 1 to 5 in order, writing each optional one only when its Specified flag is
      /// set, and then appends the extension data.
      /// </summary>
      private static void Write(pTeleportAction obj, ProtoWriter dest)
      {
          if (obj.GetType() != typeof(pTeleportAction))
          {
              TypeModel.ThrowUnexpectedSubtype(typeof(pTeleportAction), obj.GetType());
          }
          pChunkPosition target_chunk_position = obj.target_chunk_position;
          // A null chunk position is left out; otherwise it is written as a length-delimited
          // nested message, which is why WireType.String is used.
          if (target_chunk_position != null)
          {
              ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
              SubItemToken token = ProtoWriter.StartSubItem(target_chunk_position, dest);
              LorleTix.Write(target_chunk_position, dest);
              ProtoWriter.EndSubItem(token, dest);
          }
          if (obj.target_user_idSpecified)
          {
              long target_user_id = obj.target_user_id;
              ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
              ProtoWriter.WriteInt64(target_user_id, dest);
          }
          if (obj.portal_directionSpecified)
          {
              pDirection portal_direction = obj.portal_direction;
              ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
              int direction = (int)portal_direction;
              // Only pDirection values 1..4 are written; for example 0 or 5 throws after the
              // field-3 header has already been emitted.
              if (direction >= 1 && direction <= 4)
              {
                  ProtoWriter.WriteInt32(direction, dest);
              }
              else
              {
                  ProtoWriter.ThrowEnumException(dest, portal_direction);
              }
          }
          // Booleans go out as varints, and the Specified flag rather than the value decides
          // presence, so an explicit false is still sent.
          if (obj.needs_writable_chunkSpecified)
          {
              bool needs_writable_chunk = obj.needs_writable_chunk;
              ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
              ProtoWriter.WriteBoolean(needs_writable_chunk, dest);
          }
          if (obj.ignores_time_limitSpecified)
          {
              bool ignores_time_limit = obj.ignores_time_limit;
              ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
              ProtoWriter.WriteBoolean(ignores_time_limit, dest);
          }
          ProtoWriter.AppendExtensionData(obj, dest);
      }
      
      /// <summary>
      /// Dispatches on field number: 1 is the nested chunk position, 2 the target user id, 3 the
      /// portal direction, 4 and 5 the two flags, and anything else becomes extension data.
      /// </summary>
      private static pTeleportAction Read(pTeleportAction obj, ProtoReader source)
      {
          // Carries the last valid direction and is set only after the range check passes.
          pDirection portal_direction = default(pDirection);
          for (int num = source.ReadFieldHeader(); num > 0; num = source.ReadFieldHeader())
          {
              if (num != 1)
              {
                  if (num != 2)
                  {
                      if (num != 3)
                      {
                          if (num != 4)
                          {
                              if (num != 5)
                              {
                                  if (obj == null)
                                  {
                                      pTeleportAction created = new pTeleportAction();
                                      ProtoReader.NoteObject(created, source);
                                      obj = created;
                                  }
                                  source.AppendExtensionData(obj);
                                  continue;
                              }
                              if (obj == null)
                              {
                                  pTeleportAction created = new pTeleportAction();
                                  ProtoReader.NoteObject(created, source);
                                  obj = created;
                              }
                              // Setting the Specified flag together with each value makes a later
                              // Write emit that field again.
                              obj.ignores_time_limit = source.ReadBoolean();
                              obj.ignores_time_limitSpecified = true;
                              continue;
                          }
                          else
                          {
                              if (obj == null)
                              {
                                  pTeleportAction created = new pTeleportAction();
                                  ProtoReader.NoteObject(created, source);
                                  obj = created;
                              }
                              obj.needs_writable_chunk = source.ReadBoolean();
                              obj.needs_writable_chunkSpecified = true;
                              continue;
                          }
                      }
                      else
                      {
                          if (obj == null)
                          {
                              pTeleportAction created = new pTeleportAction();
                              ProtoReader.NoteObject(created, source);
                              obj = created;
                          }
                          int enumValue = source.ReadInt32();
                          // Uses the same 1..4 range as Write; for example 2 is cast to
                          // pDirection, while 9 throws.
                          if (enumValue >= 1 && enumValue <= 4)
                          {
                              portal_direction = (pDirection)enumValue;
                          }
                          else
                          {
                              source.ThrowEnumException(typeof(pDirection), enumValue);
                          }
                          obj.portal_direction = portal_direction;
                          obj.portal_directionSpecified = true;
                          continue;
                      }
                  }
                  else
                  {
                      if (obj == null)
                      {
                          pTeleportAction created = new pTeleportAction();
                          ProtoReader.NoteObject(created, source);
                          obj = created;
                      }
                      obj.target_user_id = source.ReadInt64();
                      obj.target_user_idSpecified = true;
                      continue;
                  }
              }
              else
              {
                  if (obj == null)
                  {
                      pTeleportAction created = new pTeleportAction();
                      ProtoReader.NoteObject(created, source);
                      obj = created;
                  }
                  // Hands the nested Read the current position, which may be null, instead of
                  // always starting from null.
                  pChunkPosition target_chunk_position = obj.target_chunk_position;
                  SubItemToken token = ProtoReader.StartSubItem(source);
                  pChunkPosition target_chunk_position2 = LorleTix.Read(target_chunk_position, source);
                  ProtoReader.EndSubItem(token, source);
                  target_chunk_position = target_chunk_position2;
                  // Only a non-null result is assigned back, so any existing position stays in
                  // place otherwise.
                  if (target_chunk_position != null)
                  {
                      obj.target_chunk_position = target_chunk_position;
                  }
                  continue;
              }
          }
          // Input with no fields still produces a new pTeleportAction rather than null.
          if (obj == null)
          {
              pTeleportAction result = new pTeleportAction();
              ProtoReader.NoteObject(result, source);
              obj = result;
          }
          return obj;
      }
  }
