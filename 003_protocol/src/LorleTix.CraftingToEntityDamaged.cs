/*
 * Serializes and deserializes a group of protocol messages and enums with protobuf-net's low-level
 * ProtoReader and ProtoWriter, as static Read and Write overloads inside the LorleTix type model.
 * Each message Read loops over field headers until the reader reports the end. It creates the
 * target object on the first field when none was passed in, and hands every unrecognised field to
 * extension data. Each message Write first rejects subclasses, then emits its known fields in
 * field-number order and finishes with that stored extension data. Enum values are checked against
 * an explicit list of accepted integers on both sides, and enum fields inside messages repeat that
 * mapping inline rather than calling the standalone enum overloads.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using protocol;
    public sealed partial class LorleTix : TypeModel
    {
        /// <summary>
        /// Fills obj, or a new pCraftingRecipe when obj is null, from the fields of one message and
        /// returns it. Passing an existing instance merges into it: scalar fields are overwritten,
        /// field 4 is read into the existing result stack, and ingredients are appended to an
        /// existing list rather than replacing it. Fields 1 to 6 map to id, category,
        /// requires_workbench, result, ingredients and check_metadata.
        /// </summary>
        private static protocol.pCraftingRecipe Read(protocol.pCraftingRecipe obj, ProtoReader source)
        {
            // Holds default(pCraftingRecipeCategory), which is 0 and is not one of the accepted
            // category values. It exists only so item is definitely assigned on the path that
            // calls ThrowEnumException, because the compiler treats that call as one that may
            // return.
            pCraftingRecipeCategory tmp11 = default;
            int num;
            // ReadFieldHeader yields the next field number, or 0 once the current message or
            // sub-item is exhausted, so this loop stops exactly at the message boundary. Fields
            // may arrive in any order and may repeat; a repeated scalar field simply overwrites
            // the earlier value.
            while ((num = source.ReadFieldHeader()) > 0)
                switch(num)
                {
                    case 1: {
                        // The object is created lazily inside each case so that a caller-supplied
                        // instance is filled in place. NoteObject registers a newly made instance
                        // with the reader before any of its fields are set. The same guard repeats
                        // in every case and again after the loop.
                        if (obj == null) ProtoReader.NoteObject(obj = new protocol.pCraftingRecipe(), source);
                        // Field 1 is a varint decoded by ReadInt32, so the wire bytes 0xAC 0x02
                        // give an id of 300.
                        int val = source.ReadInt32();
                        obj.id = val;
                        break;
                    }
                    case 2: {
                        if (obj == null) ProtoReader.NoteObject(obj = new protocol.pCraftingRecipe(), source);
                        // The category arrives as a plain int32 and is checked against the
                        // accepted values 1 through 9 by the if chain below. The cast stored first
                        // in tmp91 is overwritten, and only the validated item reaches
                        // obj.category.
                        int num2 = source.ReadInt32();
                        pCraftingRecipeCategory tmp91 = (global::protocol.pCraftingRecipeCategory)num2;
                        pCraftingRecipeCategory item;
                        // Each nested comparison peels off one accepted value, so the chain
                        // behaves like a switch over 1..9. Tracing num2 = 4: it passes the tests
                        // against 1, 2 and 3, then matches 4 and item becomes category 4. A value
                        // of 0, 10 or any negative number fails every test and ends at
                        // ThrowEnumException.
                        if (num2 != 1)
                        {
                            if (num2 != 2)
                            {
                                if (num2 != 3)
                                {
                                    if (num2 != 4)
                                    {
                                        if (num2 != 5)
                                        {
                                            if (num2 != 6)
                                            {
                                                if (num2 != 7)
                                                {
                                                    if (num2 != 8)
                                                    {
                                                        // 9 is the last accepted value. The test flips to ==
                                                        // here so that the else branch catches every number
                                                        // outside 1..9.
                                                        if (num2 == 9)
                                                        {
                                                            item = (global::protocol.pCraftingRecipeCategory)9;
                                                        }
                                                        else
                                                        {
                                                            // A number with no matching category is rejected
                                                            // here rather than stored as an undefined enum
                                                            // value. The following assignment of tmp11 only
                                                            // satisfies definite assignment.
                                                            source.ThrowEnumException(typeof(pCraftingRecipeCategory), num2);
                                                            item = tmp11;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        item = (global::protocol.pCraftingRecipeCategory)8;
                                                    }
                                                }
                                                else
                                                {
                                                    item = (global::protocol.pCraftingRecipeCategory)7;
                                                }
                                            }
                                            else
                                            {
                                                item = (global::protocol.pCraftingRecipeCategory)6;
                                            }
                                        }
                                        else
                                        {
                                            item = (global::protocol.pCraftingRecipeCategory)5;
                                        }
                                    }
                                    else
                                    {
                                        item = (global::protocol.pCraftingRecipeCategory)4;
                                    }
                                }
                                else
                                {
                                    item = (global::protocol.pCraftingRecipeCategory)3;
                                }
                            }
                            else
                            {
                                item = (global::protocol.pCraftingRecipeCategory)2;
                            }
                        }
                        else
                        {
                            item = (global::protocol.pCraftingRecipeCategory)1;
                        }
                        tmp91 = item;
                        // No presence flag is set here, unlike check_metadata in field 6. This
                        // method therefore keeps no record of whether a category was actually
                        // received.
                        obj.category = tmp91;
                        break;
                    }
                    case 3: {
                        if (obj == null) ProtoReader.NoteObject(obj = new protocol.pCraftingRecipe(), source);
                        // Field 3 is a varint holding a boolean, so a wire value of 1 sets
                        // requires_workbench to true and 0 sets it to false.
                        bool val2 = source.ReadBoolean();
                        obj.requires_workbench = val2;
                        break;
                    }
                    case 4: {
                        if (obj == null) ProtoReader.NoteObject(obj = new protocol.pCraftingRecipe(), source);
                        // The current result, possibly null, is passed into the pItemStack
                        // overload of Read. A second occurrence of field 4 therefore merges into
                        // the stack already read instead of discarding it, which is the protobuf
                        // rule for repeated embedded messages.
                        protocol.pItemStack item2 = obj.result;
                        // StartSubItem reads the length prefix and limits the reader to that many
                        // bytes, so the nested Read's own header loop stops at the end of the
                        // stack. The returned token must go to EndSubItem after the nested Read
                        // completes.
                        var token4 = ProtoReader.StartSubItem(source);
                        protocol.pItemStack val3 = Read(item2, source);
                        // EndSubItem closes the sub-message opened by the matching token. It must
                        // run before the outer loop reads the next recipe field.
                        ProtoReader.EndSubItem(token4, source);
                        // When the nested Read returns null, obj.result keeps whatever it already
                        // held.
                        if (val3 != null)
                        {
                            obj.result = val3;
                        }

                        break;
                    }
                    case 5: {
                        if (obj == null) ProtoReader.NoteObject(obj = new protocol.pCraftingRecipe(), source);
                        // Existing ingredients are kept and new items are appended to them, which
                        // is the merge rule for repeated fields. A local list is created when the
                        // property is null.
                        List<protocol.pItemStack> list5 = obj.ingredients;
                        if (list5 == null)
                        {
                            list5 = new List<protocol.pItemStack>();
                        }

                        // The field number is captured so that TryReadFieldHeader below consumes
                        // further headers only while they repeat field 5. Entries sent back to
                        // back are therefore all read in one pass of this case.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            List<protocol.pItemStack> list6 = list5;
                            var token7 = ProtoReader.StartSubItem(source);
                            // Each element is read into a fresh stack, because null is passed in,
                            // so consecutive elements never merge into one another.
                            protocol.pItemStack item3 = Read((protocol.pItemStack)null, source);
                            ProtoReader.EndSubItem(token7, source);
                            // Elements are appended in wire order, so ingredient order matches the
                            // order in the message.
                            list6.Add(item3);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        break;
                    }
                    case 6: {
                        if (obj == null) ProtoReader.NoteObject(obj = new protocol.pCraftingRecipe(), source);
                        bool val4 = source.ReadBoolean();
                        obj.check_metadata = val4;
                        // check_metadataSpecified marks the field as present, so a false value
                        // that was actually received can be told apart from one that never
                        // arrived.
                        obj.check_metadataSpecified = true;
                        break;
                    }
                    default:
                        // Any field number not listed above is stored as extension data on obj
                        // instead of being dropped. Such fields can then be re-emitted by writers
                        // that call AppendExtensionData.
                        if (obj == null) ProtoReader.NoteObject(obj = new protocol.pCraftingRecipe(), source);
                        source.AppendExtensionData(obj);
                        break;
                }

            // This runs when no field was read at all, as with a zero-length sub-message, so
            // callers always receive an instance and never null.
            if (obj == null) ProtoReader.NoteObject(obj = new protocol.pCraftingRecipe(), source);
            return obj;
        }

        /// <summary>
        /// Writes a category as field 1 with varint wire type. The header goes out before the value
        /// is checked, so an undefined value reaches ThrowEnumException after the header bytes are
        /// already in dest. Category 3 is written as the header byte 0x08 followed by 0x03.
        /// </summary>
        private static void Write(protocol.pCraftingRecipeCategory obj, ProtoWriter dest)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            // The nested comparisons stand in for a switch over 1..9 and write the same number
            // back out. The value 0, which is default(pCraftingRecipeCategory), is not accepted
            // and falls through to ThrowEnumException.
            if (obj != (global::protocol.pCraftingRecipeCategory)1)
            {
                if (obj != (global::protocol.pCraftingRecipeCategory)2)
                {
                    if (obj != (global::protocol.pCraftingRecipeCategory)3)
                    {
                        if (obj != (global::protocol.pCraftingRecipeCategory)4)
                        {
                            if (obj != (global::protocol.pCraftingRecipeCategory)5)
                            {
                                if (obj != (global::protocol.pCraftingRecipeCategory)6)
                                {
                                    if (obj != (global::protocol.pCraftingRecipeCategory)7)
                                    {
                                        if (obj != (global::protocol.pCraftingRecipeCategory)8)
                                        {
                                            if (obj != (global::protocol.pCraftingRecipeCategory)9)
                                            {
                                                // ThrowEnumException receives the writer and the bad
                                                // value. Nothing follows it in this method, so no
                                                // value byte is written for an undefined category.
                                                ProtoWriter.ThrowEnumException(dest, obj);
                                            }
                                            else
                                            {
                                                ProtoWriter.WriteInt32(9, dest);
                                            }
                                        }
                                        else
                                        {
                                            ProtoWriter.WriteInt32(8, dest);
                                        }
                                    }
                                    else
                                    {
                                        ProtoWriter.WriteInt32(7, dest);
                                    }
                                }
                                else
                                {
                                    ProtoWriter.WriteInt32(6, dest);
                                }
                            }
                            else
                            {
                                ProtoWriter.WriteInt32(5, dest);
                            }
                        }
                        else
                        {
                            ProtoWriter.WriteInt32(4, dest);
                        }
                    }
                    else
                    {
                        ProtoWriter.WriteInt32(3, dest);
                    }
                }
                else
                {
                    ProtoWriter.WriteInt32(2, dest);
                }
            }
            else
            {
                ProtoWriter.WriteInt32(1, dest);
            }

        }

        /// <summary>
        /// Maps one varint to a category using the same 1..9 rule as field 2 of pCraftingRecipe. It
        /// reads no field header itself, so ReadInt32 decodes according to the header the caller
        /// has already consumed.
        /// </summary>
        private static pCraftingRecipeCategory Read(pCraftingRecipeCategory obj, ProtoReader source)
        {
            // item starts at default, which is 0. Every accepted path overwrites it, so 0 can come
            // back only if ThrowEnumException returns.
            pCraftingRecipeCategory item = default;
            int num = source.ReadInt32();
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
                                if (num != 6)
                                {
                                    if (num != 7)
                                    {
                                        if (num != 8)
                                        {
                                            // This mirrors the writer: 9 is the last accepted
                                            // number, and everything else lands on
                                            // ThrowEnumException. For example, a value of 7 fails
                                            // the tests against 1 to 6, matches at the 7 test, and
                                            // returns category 7.
                                            if (num == 9)
                                            {
                                                item = (global::protocol.pCraftingRecipeCategory)9;
                                            }
                                            else
                                            {
                                                source.ThrowEnumException(typeof(pCraftingRecipeCategory), num);
                                            }
                                        }
                                        else
                                        {
                                            item = (global::protocol.pCraftingRecipeCategory)8;
                                        }
                                    }
                                    else
                                    {
                                        item = (global::protocol.pCraftingRecipeCategory)7;
                                    }
                                }
                                else
                                {
                                    item = (global::protocol.pCraftingRecipeCategory)6;
                                }
                            }
                            else
                            {
                                item = (global::protocol.pCraftingRecipeCategory)5;
                            }
                        }
                        else
                        {
                            item = (global::protocol.pCraftingRecipeCategory)4;
                        }
                    }
                    else
                    {
                        item = (global::protocol.pCraftingRecipeCategory)3;
                    }
                }
                else
                {
                    item = (global::protocol.pCraftingRecipeCategory)2;
                }
            }
            else
            {
                item = (global::protocol.pCraftingRecipeCategory)1;
            }

            return item;
        }

        /// <summary>
        /// No declared fields are written for this message. Its output is just the extension data
        /// captured when it was read, so an instance holding none produces no bytes.
        /// </summary>
        private static void Write(protocol.pCraftingSucceededEvent obj, ProtoWriter dest)
        {
            // GetType is compared exactly, so an instance of a derived type fails in
            // ThrowUnexpectedSubtype instead of being written with only the base layout.
            if (obj.GetType() != typeof(pCraftingSucceededEvent))
                TypeModel.ThrowUnexpectedSubtype(typeof(pCraftingSucceededEvent), obj.GetType());
            // With no declared fields, this call forms the whole payload. It re-emits the fields
            // that Read stored through its default arm.
            ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Every field number falls into the default arm and is kept as extension data, so the
        /// message round-trips unchanged. An empty message still produces a new instance.
        /// </summary>
        private static protocol.pCraftingSucceededEvent Read(protocol.pCraftingSucceededEvent obj, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    default:
                        if (obj == null) ProtoReader.NoteObject(obj = new protocol.pCraftingSucceededEvent(), source);
                        // The field just read is stored as extension data on obj without its value
                        // being interpreted.
                        source.AppendExtensionData(obj);
                        break;
                }
            }

            if (obj == null) ProtoReader.NoteObject(obj = new protocol.pCraftingSucceededEvent(), source);
            return obj;
        }

        /// <summary>
        /// recipe_id is written unconditionally, even when it is 0, because no presence flag is
        /// consulted. A recipe id of 5 becomes the bytes 0x08 0x05, followed by any extension data.
        /// </summary>
        private static void Write(protocol.pCraftItemAction obj, ProtoWriter dest)
        {
            if (obj.GetType() != typeof(pCraftItemAction))
                TypeModel.ThrowUnexpectedSubtype(typeof(pCraftItemAction), obj.GetType());
            int val = obj.recipe_id;
            // Field 1 with varint wire type gives a header byte of (1 << 3) | 0 = 0x08.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
            ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Field 1 sets recipe_id, and a repeated field 1 keeps the last value. Nothing here
        /// records whether field 1 was present, so a message without it returns an instance with
        /// recipe_id as the constructor left it.
        /// </summary>
        private static protocol.pCraftItemAction Read(protocol.pCraftItemAction obj, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
                switch(num)
                {
                    case 1: {
                        if (obj == null) ProtoReader.NoteObject(obj = new protocol.pCraftItemAction(), source);
                        int val = source.ReadInt32();
                        obj.recipe_id = val;
                        break;
                    }
                    default:
                        if (obj == null) ProtoReader.NoteObject(obj = new protocol.pCraftItemAction(), source);
                        source.AppendExtensionData(obj);
                        break;
                }

            if (obj == null) ProtoReader.NoteObject(obj = new protocol.pCraftItemAction(), source);
            return obj;
        }

        /// <summary>
        /// Only the values 1 and 2 are accepted. The value 0 and anything above 2 reach
        /// ThrowEnumException after the field-1 header has already been written.
        /// </summary>
        private static void Write(pCredentialsType obj, ProtoWriter dest)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            if (obj != (global::protocol.pCredentialsType)1)
            {
                if (obj != (global::protocol.pCredentialsType)2)
                {
                    ProtoWriter.ThrowEnumException(dest, obj);
                }
                else
                {
                    ProtoWriter.WriteInt32(2, dest);
                }
            }
            else
            {
                ProtoWriter.WriteInt32(1, dest);
            }

        }

        /// <summary>
        /// Reads a varint and accepts exactly 1 or 2, mirroring the writer. Any other number,
        /// including 0, goes to ThrowEnumException.
        /// </summary>
        private static pCredentialsType Read(pCredentialsType obj, ProtoReader source)
        {
            pCredentialsType item = default;
            int num = source.ReadInt32();
            if (num != 1)
            {
                if (num != 2)
                {
                    source.ThrowEnumException(typeof(pCredentialsType), num);
                }
                else
                {
                    item = (global::protocol.pCredentialsType)2;
                }
            }
            else
            {
                item = (global::protocol.pCredentialsType)1;
            }

            return item;
        }

        /// <summary>
        /// Unlike the other enums here, pDamageType accepts 0, so the valid range is 0..16. The
        /// chain compares one value per level and writes the matching number; damage type 12, for
        /// example, is emitted as header 0x08 followed by byte 0x0C.
        /// </summary>
        private static void Write(pDamageType obj, ProtoWriter dest)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            // 0 is tested first. Because it is the enum default, a default-initialized damage type
            // still serializes instead of throwing.
            if (obj != (global::protocol.pDamageType)0)
            {
                if (obj != (global::protocol.pDamageType)1)
                {
                    if (obj != (global::protocol.pDamageType)2)
                    {
                        if (obj != (global::protocol.pDamageType)3)
                        {
                            if (obj != (global::protocol.pDamageType)4)
                            {
                                if (obj != (global::protocol.pDamageType)5)
                                {
                                    if (obj != (global::protocol.pDamageType)6)
                                    {
                                        if (obj != (global::protocol.pDamageType)7)
                                        {
                                            if (obj != (global::protocol.pDamageType)8)
                                            {
                                                if (obj != (global::protocol.pDamageType)9)
                                                {
                                                    if (obj != (global::protocol.pDamageType)10)
                                                    {
                                                        if (obj != (global::protocol.pDamageType)11)
                                                        {
                                                            if (obj != (global::protocol.pDamageType)12)
                                                            {
                                                                if (obj != (global::protocol.pDamageType)13)
                                                                {
                                                                    if (obj != (global::protocol.pDamageType)14)
                                                                    {
                                                                        if (obj != (global::protocol.pDamageType)15)
                                                                        {
                                                                            if (obj != (global::protocol.pDamageType)16)
                                                                            {
                                                                                // This is reached for any value outside 0..16, such
                                                                                // as a negative number or an arbitrary integer cast
                                                                                // into the enum.
                                                                                ProtoWriter.ThrowEnumException(dest, obj);
                                                                            }
                                                                            else
                                                                            {
                                                                                ProtoWriter.WriteInt32(16, dest);
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            ProtoWriter.WriteInt32(15, dest);
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        ProtoWriter.WriteInt32(14, dest);
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    ProtoWriter.WriteInt32(13, dest);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                ProtoWriter.WriteInt32(12, dest);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            ProtoWriter.WriteInt32(11, dest);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        ProtoWriter.WriteInt32(10, dest);
                                                    }
                                                }
                                                else
                                                {
                                                    ProtoWriter.WriteInt32(9, dest);
                                                }
                                            }
                                            else
                                            {
                                                ProtoWriter.WriteInt32(8, dest);
                                            }
                                        }
                                        else
                                        {
                                            ProtoWriter.WriteInt32(7, dest);
                                        }
                                    }
                                    else
                                    {
                                        ProtoWriter.WriteInt32(6, dest);
                                    }
                                }
                                else
                                {
                                    ProtoWriter.WriteInt32(5, dest);
                                }
                            }
                            else
                            {
                                ProtoWriter.WriteInt32(4, dest);
                            }
                        }
                        else
                        {
                            ProtoWriter.WriteInt32(3, dest);
                        }
                    }
                    else
                    {
                        ProtoWriter.WriteInt32(2, dest);
                    }
                }
                else
                {
                    ProtoWriter.WriteInt32(1, dest);
                }
            }
            else
            {
                ProtoWriter.WriteInt32(0, dest);
            }

        }

        /// <summary>
        /// Accepts 0..16 from a single varint, and the caller must have read the field header
        /// first. A wire value of 17 fails every test and ends at ThrowEnumException.
        /// </summary>
        private static pDamageType Read(pDamageType obj, ProtoReader source)
        {
            pDamageType item = default;
            int num = source.ReadInt32();
            if (num != 0)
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
                                    if (num != 6)
                                    {
                                        if (num != 7)
                                        {
                                            if (num != 8)
                                            {
                                                if (num != 9)
                                                {
                                                    if (num != 10)
                                                    {
                                                        if (num != 11)
                                                        {
                                                            if (num != 12)
                                                            {
                                                                if (num != 13)
                                                                {
                                                                    if (num != 14)
                                                                    {
                                                                        if (num != 15)
                                                                        {
                                                                            // 16 is the highest accepted value. The test changes
                                                                            // to == so that the else branch catches every other
                                                                            // number.
                                                                            if (num == 16)
                                                                            {
                                                                                item = (global::protocol.pDamageType)16;
                                                                            }
                                                                            else
                                                                            {
                                                                                source.ThrowEnumException(typeof(pDamageType), num);
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            item = (global::protocol.pDamageType)15;
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        item = (global::protocol.pDamageType)14;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    item = (global::protocol.pDamageType)13;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                item = (global::protocol.pDamageType)12;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            item = (global::protocol.pDamageType)11;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        item = (global::protocol.pDamageType)10;
                                                    }
                                                }
                                                else
                                                {
                                                    item = (global::protocol.pDamageType)9;
                                                }
                                            }
                                            else
                                            {
                                                item = (global::protocol.pDamageType)8;
                                            }
                                        }
                                        else
                                        {
                                            item = (global::protocol.pDamageType)7;
                                        }
                                    }
                                    else
                                    {
                                        item = (global::protocol.pDamageType)6;
                                    }
                                }
                                else
                                {
                                    item = (global::protocol.pDamageType)5;
                                }
                            }
                            else
                            {
                                item = (global::protocol.pDamageType)4;
                            }
                        }
                        else
                        {
                            item = (global::protocol.pDamageType)3;
                        }
                    }
                    else
                    {
                        item = (global::protocol.pDamageType)2;
                    }
                }
                else
                {
                    item = (global::protocol.pDamageType)1;
                }
            }
            else
            {
                item = (global::protocol.pDamageType)0;
            }

            return item;
        }

        /// <summary>
        /// Directions are limited to 1..4. The value 0 is rejected even though it is
        /// default(pDirection), so a direction left at its default cannot be written.
        /// </summary>
        private static void Write(protocol.pDirection obj, ProtoWriter dest)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            if (obj != (global::protocol.pDirection)1)
            {
                if (obj != (global::protocol.pDirection)2)
                {
                    if (obj != (global::protocol.pDirection)3)
                    {
                        if (obj != (global::protocol.pDirection)4)
                        {
                            ProtoWriter.ThrowEnumException(dest, obj);
                        }
                        else
                        {
                            ProtoWriter.WriteInt32(4, dest);
                        }
                    }
                    else
                    {
                        ProtoWriter.WriteInt32(3, dest);
                    }
                }
                else
                {
                    ProtoWriter.WriteInt32(2, dest);
                }
            }
            else
            {
                ProtoWriter.WriteInt32(1, dest);
            }

        }

        /// <summary>
        /// Accepts 1..4 and passes anything else to ThrowEnumException. For example, a wire value
        /// of 2 returns direction 2.
        /// </summary>
        private static protocol.pDirection Read(protocol.pDirection obj, ProtoReader source)
        {
            protocol.pDirection item = default;
            int num = source.ReadInt32();
            if (num != 1)
            {
                if (num != 2)
                {
                    if (num != 3)
                    {
                        if (num == 4)
                        {
                            item = (global::protocol.pDirection)4;
                        }
                        else
                        {
                            // The values 0, 5 and above, and negatives all end here.
                            source.ThrowEnumException(typeof(pDirection), num);
                        }
                    }
                    else
                    {
                        item = (global::protocol.pDirection)3;
                    }
                }
                else
                {
                    item = (global::protocol.pDirection)2;
                }
            }
            else
            {
                item = (global::protocol.pDirection)1;
            }

            return item;
        }

        /// <summary>
        /// This has the same shape as the crafting-succeeded writer: no declared fields, only the
        /// exact-type check and any stored extension data.
        /// </summary>
        private static void Write(pDisconnectAction obj, ProtoWriter dest)
        {
            // The exact-type check works as in the other message writers, so an instance of a
            // derived type is rejected.
            if (obj.GetType() != typeof(pDisconnectAction))
                TypeModel.ThrowUnexpectedSubtype(typeof(pDisconnectAction), obj.GetType());
            ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// All incoming fields become extension data, and the returned instance is never null.
        /// </summary>
        private static pDisconnectAction Read(pDisconnectAction obj, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    default:
                        // Every incoming field lands here and is kept verbatim as extension data.
                        if (obj == null) ProtoReader.NoteObject(obj = new protocol.pDisconnectAction(), source);
                        source.AppendExtensionData(obj);
                        break;
                }
            }

            if (obj == null) ProtoReader.NoteObject(obj = new protocol.pDisconnectAction(), source);
            return obj;
        }

        /// <summary>
        /// slot and count are always written as fields 1 and 2, with no presence flags, so zeros
        /// are sent explicitly. For example, slot 3 and count 10 give the bytes 0x08 0x03 0x10
        /// 0x0A.
        /// </summary>
        private static void Write(protocol.pDropItemAction obj, ProtoWriter dest)
        {
            if (obj.GetType() != typeof(pDropItemAction))
                TypeModel.ThrowUnexpectedSubtype(typeof(pDropItemAction), obj.GetType());
            int val = obj.slot;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
            // count goes out as a signed int32 varint. A negative count is sign-extended on the
            // wire and takes ten bytes.
            int val2 = obj.count;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val2, dest);
            ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Fields 1 and 2 fill slot and count in whatever order they arrive. The local val2 is
        /// scratch space reused by both cases.
        /// </summary>
        private static protocol.pDropItemAction Read(protocol.pDropItemAction obj, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                int val2;
                switch(num)
                {
                    case 1: {
                        if (obj == null) ProtoReader.NoteObject(obj = new protocol.pDropItemAction(), source);
                        // A repeated field 1 overwrites slot with the later value.
                        val2 = source.ReadInt32();
                        obj.slot = val2;
                        break;
                    }
                    case 2: {
                        if (obj == null) ProtoReader.NoteObject(obj = new protocol.pDropItemAction(), source);
                        val2 = source.ReadInt32();
                        obj.count = val2;
                        break;
                    }
                    default:
                        if (obj == null) ProtoReader.NoteObject(obj = new protocol.pDropItemAction(), source);
                        source.AppendExtensionData(obj);
                        break;
                }
            }

            // A message with neither field returns a new instance, with slot and count as the
            // constructor set them.
            if (obj == null) ProtoReader.NoteObject(obj = new protocol.pDropItemAction(), source);
            return obj;
        }

        /// <summary>
        /// entity_id is always written. The other three fields are written only when their
        /// Specified flag is set, so a receiver can tell an absent attacker or damage type from one
        /// that is zero. Extension data goes last, after field 4.
        /// </summary>
        private static void Write(protocol.pEntityDamagedEvent obj, ProtoWriter dest)
        {
            if (obj.GetType() != typeof(pEntityDamagedEvent))
                TypeModel.ThrowUnexpectedSubtype(typeof(pEntityDamagedEvent), obj.GetType());
            // entity_id is a long written with WriteInt64 as field 1, so an id of 150 becomes the
            // bytes 0x08 0x96 0x01.
            long val = obj.entity_id;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt64(val, dest);
            // attacker_id is skipped entirely unless attacker_idSpecified is true. Without the
            // flag, whatever value attacker_id holds is not sent.
            if (obj.attacker_idSpecified)
            {
                long val2 = obj.attacker_id;
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteInt64(val2, dest);
            }

            // isFatal follows the same presence rule as field 2, with header byte 0x18. A false
            // value is sent only when isFatalSpecified is set.
            if (obj.isFatalSpecified)
            {
                bool val3 = obj.isFatal;
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                ProtoWriter.WriteBoolean(val3, dest);
            }

            // The damage type is mapped inline with the same 0..16 chain as the standalone
            // pDamageType writer. It goes under field number 4, with header byte 0x20, rather than
            // field 1.
            if (obj.damage_typeSpecified)
            {
                protocol.pDamageType value = obj.damage_type;
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
                pDamageType obj2 = value;
                if (obj2 != (global::protocol.pDamageType)0)
                {
                    if (obj2 != (global::protocol.pDamageType)1)
                    {
                        if (obj2 != (global::protocol.pDamageType)2)
                        {
                            if (obj2 != (global::protocol.pDamageType)3)
                            {
                                if (obj2 != (global::protocol.pDamageType)4)
                                {
                                    if (obj2 != (global::protocol.pDamageType)5)
                                    {
                                        if (obj2 != (global::protocol.pDamageType)6)
                                        {
                                            if (obj2 != (global::protocol.pDamageType)7)
                                            {
                                                if (obj2 != (global::protocol.pDamageType)8)
                                                {
                                                    if (obj2 != (global::protocol.pDamageType)9)
                                                    {
                                                        if (obj2 != (global::protocol.pDamageType)10)
                                                        {
                                                            if (obj2 != (global::protocol.pDamageType)11)
                                                            {
                                                                if (obj2 != (global::protocol.pDamageType)12)
                                                                {
                                                                    if (obj2 != (global::protocol.pDamageType)13)
                                                                    {
                                                                        if (obj2 != (global::protocol.pDamageType)14)
                                                                        {
                                                                            if (obj2 != (global::protocol.pDamageType)15)
                                                                            {
                                                                                if (obj2 != (global::protocol.pDamageType)16)
                                                                                {
                                                                                    // The field-4 header is already in dest when an
                                                                                    // undefined damage type reaches ThrowEnumException.
                                                                                    ProtoWriter.ThrowEnumException(dest, obj2);
                                                                                }
                                                                                else
                                                                                {
                                                                                    ProtoWriter.WriteInt32(16, dest);
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                ProtoWriter.WriteInt32(15, dest);
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            ProtoWriter.WriteInt32(14, dest);
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        ProtoWriter.WriteInt32(13, dest);
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    ProtoWriter.WriteInt32(12, dest);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                ProtoWriter.WriteInt32(11, dest);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            ProtoWriter.WriteInt32(10, dest);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        ProtoWriter.WriteInt32(9, dest);
                                                    }
                                                }
                                                else
                                                {
                                                    ProtoWriter.WriteInt32(8, dest);
                                                }
                                            }
                                            else
                                            {
                                                ProtoWriter.WriteInt32(7, dest);
                                            }
                                        }
                                        else
                                        {
                                            ProtoWriter.WriteInt32(6, dest);
                                        }
                                    }
                                    else
                                    {
                                        ProtoWriter.WriteInt32(5, dest);
                                    }
                                }
                                else
                                {
                                    ProtoWriter.WriteInt32(4, dest);
                                }
                            }
                            else
                            {
                                ProtoWriter.WriteInt32(3, dest);
                            }
                        }
                        else
                        {
                            ProtoWriter.WriteInt32(2, dest);
                        }
                    }
                    else
                    {
                        ProtoWriter.WriteInt32(1, dest);
                    }
                }
                else
                {
                    ProtoWriter.WriteInt32(0, dest);
                }
            }

            // Fields captured by Read are appended after all known fields. They therefore come out
            // at the end, whatever position they had in the original message.
            ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Reads each field and sets the matching Specified flag for fields 2 to 4, so presence
        /// survives a round trip through the writer above. For example, a message holding only
        /// field 1 = 42 sets entity_id to 42 and touches no flag. The writer then emits the other
        /// fields only if the instance already had them flagged.
        /// </summary>
        private static protocol.pEntityDamagedEvent Read(protocol.pEntityDamagedEvent obj, ProtoReader source)
        {
            // tmp51 is default(pDamageType), which is 0 and is itself a valid damage type. It
            // fills item only on the ThrowEnumException path, so the compiler sees item as
            // assigned.
            pDamageType tmp51 = default;
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                // val is shared by the two int64 cases, entity_id and attacker_id.
                long val;
                switch(num)
                {
                    case 1: {
                        if (obj == null) ProtoReader.NoteObject(obj = new protocol.pEntityDamagedEvent(), source);
                        val = source.ReadInt64();
                        obj.entity_id = val;
                        break;
                    }
                    case 2: {
                        if (obj == null) ProtoReader.NoteObject(obj = new protocol.pEntityDamagedEvent(), source);
                        val = source.ReadInt64();
                        obj.attacker_id = val;
                        // The Specified flag is set together with the value, so even an attacker
                        // id of 0 received on the wire is written back.
                        obj.attacker_idSpecified = true;
                        break;
                    }
                    case 3: {
                        if (obj == null) ProtoReader.NoteObject(obj = new protocol.pEntityDamagedEvent(), source);
                        bool val2 = source.ReadBoolean();
                        obj.isFatal = val2;
                        // Receiving field 3 marks isFatal as present, so a false value that was
                        // received is sent again rather than dropped.
                        obj.isFatalSpecified = true;
                        break;
                    }
                    case 4: {
                        if (obj == null) ProtoReader.NoteObject(obj = new protocol.pEntityDamagedEvent(), source);
                        // The damage type arrives as an int32 varint and passes through the same
                        // 0..16 chain as the standalone pDamageType reader. The first cast into
                        // tmp52 is replaced by the validated item.
                        int num2 = source.ReadInt32();
                        pDamageType tmp52 = (global::protocol.pDamageType)num2;
                        pDamageType item;
                        if (num2 != 0)
                        {
                            if (num2 != 1)
                            {
                                if (num2 != 2)
                                {
                                    if (num2 != 3)
                                    {
                                        if (num2 != 4)
                                        {
                                            if (num2 != 5)
                                            {
                                                if (num2 != 6)
                                                {
                                                    if (num2 != 7)
                                                    {
                                                        if (num2 != 8)
                                                        {
                                                            if (num2 != 9)
                                                            {
                                                                if (num2 != 10)
                                                                {
                                                                    if (num2 != 11)
                                                                    {
                                                                        if (num2 != 12)
                                                                        {
                                                                            if (num2 != 13)
                                                                            {
                                                                                if (num2 != 14)
                                                                                {
                                                                                    if (num2 != 15)
                                                                                    {
                                                                                        // 16 ends the accepted range. Numbers above it, or
                                                                                        // below 0, take the else branch.
                                                                                        if (num2 == 16)
                                                                                        {
                                                                                            item = (global::protocol.pDamageType)16;
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            // Undefined numbers are rejected here instead of
                                                                                            // being stored as an out-of-range enum. tmp51 is
                                                                                            // assigned only to satisfy definite assignment.
                                                                                            source.ThrowEnumException(typeof(pDamageType), num2);
                                                                                            item = tmp51;
                                                                                        }
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        item = (global::protocol.pDamageType)15;
                                                                                    }
                                                                                }
                                                                                else
                                                                                {
                                                                                    item = (global::protocol.pDamageType)14;
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                item = (global::protocol.pDamageType)13;
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            item = (global::protocol.pDamageType)12;
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        item = (global::protocol.pDamageType)11;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    item = (global::protocol.pDamageType)10;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                item = (global::protocol.pDamageType)9;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            item = (global::protocol.pDamageType)8;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        item = (global::protocol.pDamageType)7;
                                                    }
                                                }
                                                else
                                                {
                                                    item = (global::protocol.pDamageType)6;
                                                }
                                            }
                                            else
                                            {
                                                item = (global::protocol.pDamageType)5;
                                            }
                                        }
                                        else
                                        {
                                            item = (global::protocol.pDamageType)4;
                                        }
                                    }
                                    else
                                    {
                                        item = (global::protocol.pDamageType)3;
                                    }
                                }
                                else
                                {
                                    item = (global::protocol.pDamageType)2;
                                }
                            }
                            else
                            {
                                item = (global::protocol.pDamageType)1;
                            }
                        }
                        else
                        {
                            item = (global::protocol.pDamageType)0;
                        }
                        tmp52 = item;
                        obj.damage_type = tmp52;
                        // damage_typeSpecified is set together with the value, so a damage type of
                        // 0 received on the wire is still written back by the writer above.
                        obj.damage_typeSpecified = true;
                        break;
                    }
                    default:
                        // Any other field number is kept as extension data, which the writer
                        // re-emits after field 4.
                        if (obj == null) ProtoReader.NoteObject(obj = new protocol.pEntityDamagedEvent(), source);
                        source.AppendExtensionData(obj);
                        break;
                }
            }

            // Even an empty message yields an instance, with entity_id untouched and no Specified
            // flag set by this method.
            if (obj == null) ProtoReader.NoteObject(obj = new protocol.pEntityDamagedEvent(), source);
            return obj;
        }
    }


#pragma warning restore CS1591, CS0612, CS3021, IDE1006
