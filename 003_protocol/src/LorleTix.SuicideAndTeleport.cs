  using protocol;
  using System;
  using System.Collections.Generic;
  using ProtoBuf;
  using ProtoBuf.Meta;
  
  public sealed partial class LorleTix : TypeModel
  {
      private static pSubscribeChunksFailedEvent Read(pSubscribeChunksFailedEvent a, ProtoReader b)
      {
          ActionError errorCode = default(ActionError);
          int num;
          while ((num = b.ReadFieldHeader()) > 0)
          {
              int num2;
              if (num == 1)
              {
                  if (a == null)
                  {
                      pSubscribeChunksFailedEvent created = new pSubscribeChunksFailedEvent();
                      // The instance is created only when the first field arrives and is
                      // registered with the reader before any nested content is read.
                      ProtoReader.NoteObject(created, b);
                      a = created;
                  }
                  num2 = b.ReadInt32();
                  // Only 1 to 94 are accepted, except 6, 41, 50 and 65. Any other number throws,
                  // so line 37 only ever assigns a checked value.
                  if (num2 >= 1 && num2 <= 94 && num2 != 6 && num2 != 41 && num2 != 50 && num2 != 65)
                  {
                      errorCode = (ActionError)num2;
                  }
                  else
                  {
                      b.ThrowEnumException(typeof(ActionError), num2);
                  }
                  a.error_code = errorCode;
                  continue;
              }
              if (num == 2)
              {
                  if (a == null)
                  {
                      pSubscribeChunksFailedEvent created = new pSubscribeChunksFailedEvent();
                      ProtoReader.NoteObject(created, b);
                      a = created;
                  }
                  List<pChunkPosition> subscribed_chunks = a.subscribed_chunks;
                  if (subscribed_chunks == null)
                  {
                      subscribed_chunks = new List<pChunkPosition>();
                  }
                  num2 = b.FieldNumber;
                  // TryReadFieldHeader consumes the next header only when it is field 2 again, so
                  // a run of consecutive chunk entries is read in this one pass.
                  do
                  {
                      List<pChunkPosition> chunks = subscribed_chunks;
                      SubItemToken token = ProtoReader.StartSubItem(b);
                      pChunkPosition value = LorleTix.Read((pChunkPosition)null, b);
                      ProtoReader.EndSubItem(token, b);
                      chunks.Add(value);
                  }
                  while (b.TryReadFieldHeader(num2));
                  continue;
              }
              if (a == null)
              {
                  pSubscribeChunksFailedEvent created = new pSubscribeChunksFailedEvent();
                  ProtoReader.NoteObject(created, b);
                  a = created;
              }
              // Unknown field numbers are kept as extension data, so they survive a read/write
              // round trip.
              b.AppendExtensionData(a);
          }
          // A message with no fields still yields a fresh instance, so callers never receive null.
          if (a == null)
          {
              pSubscribeChunksFailedEvent result = new pSubscribeChunksFailedEvent();
              ProtoReader.NoteObject(result, b);
              a = result;
          }
          return a;
      }
      
      private static void Write(pSuicideAction a, ProtoWriter b)
      {
          // Only the exact type is accepted. A subclass instance throws rather than being written
          // as its base.
          if (a.GetType() != typeof(pSuicideAction))
          {
              TypeModel.ThrowUnexpectedSubtype(typeof(pSuicideAction), a.GetType());
          }
          // This message has no known fields, so only preserved unknown fields are written back.
          ProtoWriter.AppendExtensionData(a, b);
      }
      
      private static pSuicideAction Read(pSuicideAction a, ProtoReader b)
      {
          for (int num = b.ReadFieldHeader(); num > 0; num = b.ReadFieldHeader())
          {
              if (a == null)
              {
                  pSuicideAction created = new pSuicideAction();
                  ProtoReader.NoteObject(created, b);
                  a = created;
              }
              b.AppendExtensionData(a);
          }
          if (a == null)
          {
              pSuicideAction result = new pSuicideAction();
              ProtoReader.NoteObject(result, b);
              a = result;
          }
          return a;
      }
      
      private static void Write(pTeleportAction a, ProtoWriter b)
      {
          if (a.GetType() != typeof(pTeleportAction))
          {
              TypeModel.ThrowUnexpectedSubtype(typeof(pTeleportAction), a.GetType());
          }
          pChunkPosition target_chunk_position = a.target_chunk_position;
          // A null position is left out entirely instead of being written as an empty sub-message.
          if (target_chunk_position != null)
          {
              ProtoWriter.WriteFieldHeader(1, WireType.String, b);
              SubItemToken token = ProtoWriter.StartSubItem(target_chunk_position, b);
              LorleTix.Write(target_chunk_position, b);
              ProtoWriter.EndSubItem(token, b);
          }
          // Each optional field is written only when its Specified flag is set, so a zero id or
          // false flag still goes out when it was set explicitly.
          if (a.target_user_idSpecified)
          {
              long target_user_id = a.target_user_id;
              ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
              ProtoWriter.WriteInt64(target_user_id, b);
          }
          if (a.portal_directionSpecified)
          {
              pDirection portal_direction = a.portal_direction;
              ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
              int direction = (int)portal_direction;
              // Directions outside 1 to 4 throw, matching the range Read accepts.
              if (direction >= 1 && direction <= 4)
              {
                  ProtoWriter.WriteInt32(direction, b);
              }
              else
              {
                  ProtoWriter.ThrowEnumException(b, portal_direction);
              }
          }
          if (a.needs_writable_chunkSpecified)
          {
              bool needs_writable_chunk = a.needs_writable_chunk;
              ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
              ProtoWriter.WriteBoolean(needs_writable_chunk, b);
          }
          if (a.ignores_time_limitSpecified)
          {
              bool ignores_time_limit = a.ignores_time_limit;
              ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
              ProtoWriter.WriteBoolean(ignores_time_limit, b);
          }
          // Extension data goes after the known fields, so unknown fields captured by Read are
          // passed through.
          ProtoWriter.AppendExtensionData(a, b);
      }
      
      private static pTeleportAction Read(pTeleportAction a, ProtoReader b)
      {
          // The local keeps its default only until a valid value is read. An invalid value throws
          // before the assignment on line 225.
          pDirection portal_direction = default(pDirection);
          for (int num = b.ReadFieldHeader(); num > 0; num = b.ReadFieldHeader())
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
                                  if (a == null)
                                  {
                                      pTeleportAction created = new pTeleportAction();
                                      ProtoReader.NoteObject(created, b);
                                      a = created;
                                  }
                                  b.AppendExtensionData(a);
                                  continue;
                              }
                              if (a == null)
                              {
                                  pTeleportAction created = new pTeleportAction();
                                  ProtoReader.NoteObject(created, b);
                                  a = created;
                              }
                              // A repeated field 5 overwrites the earlier value; the last one read
                              // wins.
                              a.ignores_time_limit = b.ReadBoolean();
                              a.ignores_time_limitSpecified = true;
                              continue;
                          }
                          else
                          {
                              if (a == null)
                              {
                                  pTeleportAction created = new pTeleportAction();
                                  ProtoReader.NoteObject(created, b);
                                  a = created;
                              }
                              a.needs_writable_chunk = b.ReadBoolean();
                              a.needs_writable_chunkSpecified = true;
                              continue;
                          }
                      }
                      else
                      {
                          if (a == null)
                          {
                              pTeleportAction created = new pTeleportAction();
                              ProtoReader.NoteObject(created, b);
                              a = created;
                          }
                          int enumValue = b.ReadInt32();
                          // The accepted range 1 to 4 matches the check in Write, so any direction
                          // that reads back can be written again.
                          if (enumValue >= 1 && enumValue <= 4)
                          {
                              portal_direction = (pDirection)enumValue;
                          }
                          else
                          {
                              b.ThrowEnumException(typeof(pDirection), enumValue);
                          }
                          a.portal_direction = portal_direction;
                          // Setting the flag makes Write emit this field again, even when the
                          // value equals the enum default.
                          a.portal_directionSpecified = true;
                          continue;
                      }
                  }
                  else
                  {
                      if (a == null)
                      {
                          pTeleportAction created = new pTeleportAction();
                          ProtoReader.NoteObject(created, b);
                          a = created;
                      }
                      a.target_user_id = b.ReadInt64();
                      a.target_user_idSpecified = true;
                      continue;
                  }
              }
              else
              {
                  if (a == null)
                  {
                      pTeleportAction created = new pTeleportAction();
                      ProtoReader.NoteObject(created, b);
                      a = created;
                  }
                  pChunkPosition target_chunk_position = a.target_chunk_position;
                  SubItemToken token = ProtoReader.StartSubItem(b);
                  // The current position is passed in, so a repeated field 1 merges into the same
                  // object. A null result leaves the earlier position untouched.
                  pChunkPosition target_chunk_position2 = LorleTix.Read(target_chunk_position, b);
                  ProtoReader.EndSubItem(token, b);
                  target_chunk_position = target_chunk_position2;
                  if (target_chunk_position != null)
                  {
                      a.target_chunk_position = target_chunk_position;
                  }
                  continue;
              }
          }
          if (a == null)
          {
              pTeleportAction result = new pTeleportAction();
              ProtoReader.NoteObject(result, b);
              a = result;
          }
          return a;
      }
  }
