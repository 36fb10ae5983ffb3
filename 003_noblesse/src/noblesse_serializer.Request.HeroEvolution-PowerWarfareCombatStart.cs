/*
 * Converts a group of request messages to and from the protocol-buffer wire format as static Write
 * and Read overloads on the serializer model. Each Write checks the exact runtime type and emits
 * every integer and boolean field in ascending field-number order. String and nested-message
 * fields are emitted only when non-null, and any unknown fields kept from an earlier read are
 * copied back last. Each Read loops over field headers until the reader reports the end of the
 * current message, creates the instance lazily, and returns a non-null object. Nested messages are
 * framed by StartSubItem and EndSubItem around a call to the matching overload, so each Read and
 * Write pair must agree on field numbers and wire types.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

#pragma warning disable CS0612, CS0618 // 弃用
#pragma warning disable IDE1006 // 命名规则

public sealed partial class noblesse_serializer : TypeModel
{
    /// <summary>
    /// Fills a HeroEvolution from the reader and merges into instance when the caller passes one.
    /// Field 1 is an integer, field 2 a repeated integer list, and field 3 a nested event record.
    /// Every other field number is kept as extension data.
    /// </summary>
    private static noblesse.Request.HeroEvolution Read(noblesse.Request.HeroEvolution instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the message or of the current sub-item, which
        // ends the loop. Fields may arrive in any order and may repeat; for scalar fields the last
        // occurrence wins, because each case simply assigns.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        // The instance is created on the first field of any kind, so a
                        // caller-supplied object is updated in place rather than replaced. The
                        // same guard repeats in every case so that whichever field comes first
                        // creates it.
                        if (instance is null)
                        {
                            instance = new noblesse.Request.HeroEvolution();
                            // NoteObject records the freshly created object with the reader as
                            // soon as it exists, before any of its fields are assigned.
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.hero_uid = source.ReadInt32();
                        continue;
                    }
                case 2:
                    {
                        if (instance is null)
                        {
                            instance = new noblesse.Request.HeroEvolution();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // When the instance already holds a list, decoded values are appended
                        // after its existing items rather than clearing them.
                        var list = instance.material_uids;
                        if (list is null)
                        {
                            list = new List<int>();
                        }

                        // Repeated integers can arrive unpacked, one varint per field header, or
                        // packed, as one length-delimited block, and the header's wire type picks
                        // the branch. Example: values 5 and 7 unpacked are two field-2 entries;
                        // packed they are a single field-2 block whose length is 2.
                        if (source.WireType != ProtoBuf.WireType.String)
                        {
                            int field = source.FieldNumber;
                            // Reads the value under the header already consumed.
                            // TryReadFieldHeader then consumes the next header only if it repeats
                            // the same field number, so a run of consecutive entries is read in
                            // one pass and any other header is left for the outer loop.
                            do
                            {
                                list.Add(source.ReadInt32());
                            } while (source.TryReadFieldHeader(field));
                        }
                        else
                        {
                            // The packed block is treated as a sub-item. HasSubValue reports
                            // whether bytes remain inside it, so varints are read until the
                            // block's length is used up. EndSubItem then restores the outer
                            // message's limit, and the token must be passed back to it.
                            var token = ProtoBuf.ProtoReader.StartSubItem(source);
                            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                            {
                                list.Add(source.ReadInt32());
                            }
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                        }

                        continue;
                    }
                case 3:
                    {
                        if (instance is null)
                        {
                            instance = new noblesse.Request.HeroEvolution();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // The current event_info is passed to the nested Read so that its fields
                        // merge into an existing object. The sub-item token confines that read to
                        // the length-prefixed bytes of field 3.
                        var tmp = instance.event_info;
                        var token = ProtoBuf.ProtoReader.StartSubItem(source);
                        var newVal = Read(tmp, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        // The field is replaced only when the nested read yields an object, so a
                        // null result leaves the previous value in place.
                        if (newVal is not null)
                        {
                            instance.event_info = newVal;
                        }
        
                        continue;
                    }
                default:
                    if (instance is null)
                    {
                        instance = new noblesse.Request.HeroEvolution();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // Unknown field numbers are not dropped. Their raw bytes are stored on the
                    // instance, which lets a Write overload's closing AppendExtensionData call
                    // emit them again.
                    source.AppendExtensionData(instance);
                    // break leaves only the switch; the while loop still goes on to the next
                    // header, the same as continue in the other cases.
                    break;
            }
        }
    
        // An empty message reaches here with no field read, so a null input still yields a default
        // instance rather than null.
        if (instance is null)
        {
            instance = new noblesse.Request.HeroEvolution();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes a HeroRemodeling as three integer fields numbered 1 to 3, then the optional nested
    /// event record as field 4, then any preserved unknown fields.
    /// </summary>
    private static void Write(noblesse.Request.HeroRemodeling instance, ProtoBuf.ProtoWriter dest)
    {
        Type type = instance.GetType();
        // Only the exact type is accepted and a derived instance throws, because this method has
        // field numbers only for the members listed here.
        if (type != typeof(noblesse.Request.HeroRemodeling))
        {
        	TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.HeroRemodeling), instance.GetType());
        }
        {
            // Integer fields are written even when zero, each as a varint. A negative value such
            // as -1 is sign-extended to 64 bits and takes ten bytes on the wire.
            int number = instance.lab_index;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(number, dest);
        }

        {
            int number = instance.slot_uid_1;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(number, dest);
        }

        {
            int number = instance.slot_uid_2;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(number, dest);
        }

        // The nested message is written only when present. With no value, field 4 is absent from
        // the output and a reader keeps whatever event_info its instance already has.
        if (instance.event_info is { } __key_event_info)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            // StartSubItem reserves room for the length prefix, the nested Write fills the body,
            // and EndSubItem writes the final length. These three calls must stay paired in this
            // order.
            ProtoBuf.SubItemToken token4 = ProtoBuf.ProtoWriter.StartSubItem(__key_event_info, dest);
            Write(__key_event_info, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token4, dest);
        }

        // Unknown fields captured by an earlier Read are appended after the known fields, so a
        // message that is read and written again keeps fields this code does not recognise.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Mirrors the Write above. Fields 1 to 3 go to lab_index, slot_uid_1 and slot_uid_2, field 4
    /// merges into the nested event record, and other numbers are kept as extension data.
    /// </summary>
    private static noblesse.Request.HeroRemodeling Read(noblesse.Request.HeroRemodeling instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        // Field numbers here must match those used by the Write overload for this type.
        // Renumbering one side without the other would send the fields into extension data instead
        // of their members.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (instance is null)
                        {
                            instance = new noblesse.Request.HeroRemodeling();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.lab_index = source.ReadInt32();
                        continue;
                    }
                case 2:
                    {
                        if (instance is null)
                        {
                            instance = new noblesse.Request.HeroRemodeling();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.slot_uid_1 = source.ReadInt32();
                        continue;
                    }
                case 3:
                    {
                        if (instance is null)
                        {
                            instance = new noblesse.Request.HeroRemodeling();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.slot_uid_2 = source.ReadInt32();
                        continue;
                    }
                case 4:
                    {
                        if (instance is null)
                        {
                            instance = new noblesse.Request.HeroRemodeling();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var tmp = instance.event_info;
                        var token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // This call resolves to the Read overload for event_info's type and passes
                        // the current value, so an existing record is filled rather than rebuilt.
                        var newVal = Read(tmp, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (newVal is not null)
                        {
                            instance.event_info = newVal;
                        }
        
                        continue;
                    }
                default:
                    if (instance is null)
                    {
                        instance = new noblesse.Request.HeroRemodeling();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
        }
    
        // Ensures a non-null return even for a zero-length message, where the loop body never
        // runs.
        if (instance is null)
        {
            instance = new noblesse.Request.HeroRemodeling();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes a HeroSkillEnchant with hero_uid as field 1, skill_id as field 2 and the optional
    /// event record as field 3. HeroRemodeling places its event record at field 4 instead.
    /// </summary>
    private static void Write(noblesse.Request.HeroSkillEnchant instance, ProtoBuf.ProtoWriter dest)
    {
        Type type = instance.GetType();
        if (type != typeof(noblesse.Request.HeroSkillEnchant))
        {
        	TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.HeroSkillEnchant), instance.GetType());
        }
        {
            int number = instance.hero_uid;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(number, dest);
        }

        {
            int number = instance.skill_id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(number, dest);
        }

        // Field number 3 here must stay in step with case 3 of the Read overload below, since a
        // mismatch would route the record to extension data.
        if (instance.event_info is { } __key_event_info)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoWriter.StartSubItem(__key_event_info, dest);
            Write(__key_event_info, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token3, dest);
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Decodes the layout written above. Because the instance is created on demand, a caller may
    /// pass null or an existing object to merge into.
    /// </summary>
    private static noblesse.Request.HeroSkillEnchant Read(noblesse.Request.HeroSkillEnchant instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (instance is null)
                        {
                            instance = new noblesse.Request.HeroSkillEnchant();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // A repeated field 1 overwrites the earlier value, so the last one on the
                        // wire is kept.
                        instance.hero_uid = source.ReadInt32();
                        continue;
                    }
                case 2:
                    {
                        if (instance is null)
                        {
                            instance = new noblesse.Request.HeroSkillEnchant();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.skill_id = source.ReadInt32();
                        continue;
                    }
                case 3:
                    {
                        if (instance is null)
                        {
                            instance = new noblesse.Request.HeroSkillEnchant();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var tmp = instance.event_info;
                        var token = ProtoBuf.ProtoReader.StartSubItem(source);
                        var newVal = Read(tmp, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (newVal is not null)
                        {
                            instance.event_info = newVal;
                        }
        
                        continue;
                    }
                default:
                    if (instance is null)
                    {
                        instance = new noblesse.Request.HeroSkillEnchant();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
        }
    
        if (instance is null)
        {
            instance = new noblesse.Request.HeroSkillEnchant();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Uses the same three-field layout as HeroSkillEnchant, with material_uid as field 2. Unlike
    /// HeroEvolution's material list, this is a single plain integer.
    /// </summary>
    private static void Write(noblesse.Request.HeroTranscend instance, ProtoBuf.ProtoWriter dest)
    {
        Type type = instance.GetType();
        if (type != typeof(noblesse.Request.HeroTranscend))
        {
        	TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.HeroTranscend), instance.GetType());
        }
        {
            int number = instance.hero_uid;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(number, dest);
        }

        {
            // Written as one varint. Zero is still emitted, so output from this method always
            // contains field 2.
            int number = instance.material_uid;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(number, dest);
        }

        if (instance.event_info is { } __key_event_info)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoWriter.StartSubItem(__key_event_info, dest);
            Write(__key_event_info, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token3, dest);
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads fields 1 and 2 as plain integers and field 3 as a length-prefixed nested record; other
    /// fields go to extension data.
    /// </summary>
    private static noblesse.Request.HeroTranscend Read(noblesse.Request.HeroTranscend instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (instance is null)
                        {
                            instance = new noblesse.Request.HeroTranscend();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.hero_uid = source.ReadInt32();
                        continue;
                    }
                case 2:
                    {
                        if (instance is null)
                        {
                            instance = new noblesse.Request.HeroTranscend();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.material_uid = source.ReadInt32();
                        continue;
                    }
                case 3:
                    {
                        if (instance is null)
                        {
                            instance = new noblesse.Request.HeroTranscend();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var tmp = instance.event_info;
                        var token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // The nested Read stops when the sub-item's length is consumed rather than
                        // at the end of the whole stream, which lets this recursive call sit in
                        // the middle of a message.
                        var newVal = Read(tmp, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (newVal is not null)
                        {
                            instance.event_info = newVal;
                        }
        
                        continue;
                    }
                default:
                    if (instance is null)
                    {
                        instance = new noblesse.Request.HeroTranscend();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
        }
    
        if (instance is null)
        {
            instance = new noblesse.Request.HeroTranscend();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes hero_uid and select_id as fields 1 and 2, then the optional event record as field 3,
    /// matching the case numbers in the Read below.
    /// </summary>
    private static void Write(noblesse.Request.HeroWake instance, ProtoBuf.ProtoWriter dest)
    {
        Type type = instance.GetType();
        if (type != typeof(noblesse.Request.HeroWake))
        {
        	TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.HeroWake), instance.GetType());
        }
        {
            int number = instance.hero_uid;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(number, dest);
        }

        {
            int number = instance.select_id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(number, dest);
        }

        if (instance.event_info is { } __key_event_info)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoWriter.StartSubItem(__key_event_info, dest);
            Write(__key_event_info, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token3, dest);
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads the HeroWake layout written above. Both integer fields default to whatever the
    /// instance held when they are absent from the input.
    /// </summary>
    private static noblesse.Request.HeroWake Read(noblesse.Request.HeroWake instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (instance is null)
                        {
                            instance = new noblesse.Request.HeroWake();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.hero_uid = source.ReadInt32();
                        continue;
                    }
                case 2:
                    {
                        if (instance is null)
                        {
                            instance = new noblesse.Request.HeroWake();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.select_id = source.ReadInt32();
                        continue;
                    }
                case 3:
                    {
                        if (instance is null)
                        {
                            instance = new noblesse.Request.HeroWake();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var tmp = instance.event_info;
                        var token = ProtoBuf.ProtoReader.StartSubItem(source);
                        var newVal = Read(tmp, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (newVal is not null)
                        {
                            instance.event_info = newVal;
                        }
        
                        continue;
                    }
                default:
                    if (instance is null)
                    {
                        instance = new noblesse.Request.HeroWake();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
        }
    
        if (instance is null)
        {
            instance = new noblesse.Request.HeroWake();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// The smallest layout here is one integer as field 1 plus preserved unknown fields. With
    /// inven_type zero the output is just the header byte 0x08 followed by a zero byte, then any
    /// extension data.
    /// </summary>
    private static void Write(noblesse.Request.InvenExtend instance, ProtoBuf.ProtoWriter dest)
    {
        Type type = instance.GetType();
        if (type != typeof(noblesse.Request.InvenExtend))
        {
        	TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.InvenExtend), instance.GetType());
        }
        {
            int number = instance.inven_type;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(number, dest);
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// With only one known field, every other field number falls through to the default case and is
    /// kept as extension data.
    /// </summary>
    private static noblesse.Request.InvenExtend Read(noblesse.Request.InvenExtend instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (instance is null)
                        {
                            instance = new noblesse.Request.InvenExtend();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.inven_type = source.ReadInt32();
                        continue;
                    }
                default:
                    if (instance is null)
                    {
                        instance = new noblesse.Request.InvenExtend();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
        }
    
        if (instance is null)
        {
            instance = new noblesse.Request.InvenExtend();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes inven_type and item_uid as integer fields 1 and 2, then is_lock as field 3.
    /// </summary>
    private static void Write(noblesse.Request.ItemLock instance, ProtoBuf.ProtoWriter dest)
    {
        Type type = instance.GetType();
        if (type != typeof(noblesse.Request.ItemLock))
        {
        	TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.ItemLock), instance.GetType());
        }
        {
            int number = instance.inven_type;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(number, dest);
        }

        {
            int number = instance.item_uid;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(number, dest);
        }

        {
            // Booleans are sent as a varint of 1 or 0 under the Variant wire type. false is still
            // written, so this method never omits the flag.
            bool flag = instance.is_lock;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(flag, dest);
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    private static noblesse.Request.ItemLock Read(noblesse.Request.ItemLock instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (instance is null)
                        {
                            instance = new noblesse.Request.ItemLock();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.inven_type = source.ReadInt32();
                        continue;
                    }
                case 2:
                    {
                        if (instance is null)
                        {
                            instance = new noblesse.Request.ItemLock();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.item_uid = source.ReadInt32();
                        continue;
                    }
                case 3:
                    {
                        if (instance is null)
                        {
                            instance = new noblesse.Request.ItemLock();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Reads back the varint flag written by WriteBoolean in the Write overload
                        // above.
                        instance.is_lock = source.ReadBoolean();
                        continue;
                    }
                default:
                    if (instance is null)
                    {
                        instance = new noblesse.Request.ItemLock();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
        }
    
        if (instance is null)
        {
            instance = new noblesse.Request.ItemLock();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes account_type as field 1 and two optional strings as fields 2 and 3. The strings use
    /// the length-delimited wire type, which protobuf-net names WireType.String.
    /// </summary>
    private static void Write(noblesse.Request.LoginUser instance, ProtoBuf.ProtoWriter dest)
    {
        Type type = instance.GetType();
        if (type != typeof(noblesse.Request.LoginUser))
        {
        	TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.LoginUser), instance.GetType());
        }
        {
            int number = instance.account_type;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(number, dest);
        }

        // A null user_token skips field 2 entirely. An empty string is still written, as the
        // header followed by a zero length byte.
        if (instance.user_token is { } __key_user_token)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(__key_user_token, dest);
        }

        if (instance.build_info is { } __key_build_info)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(__key_build_info, dest);
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads the login layout. String fields are assigned only when the reader yields a value, and
    /// integers are assigned directly.
    /// </summary>
    private static noblesse.Request.LoginUser Read(noblesse.Request.LoginUser instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (instance is null)
                        {
                            instance = new noblesse.Request.LoginUser();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.account_type = source.ReadInt32();
                        continue;
                    }
                case 2:
                    {
                        if (instance is null)
                        {
                            instance = new noblesse.Request.LoginUser();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // The string is stored only when ReadString yields a non-null value;
                        // otherwise the field keeps its prior content. A repeated field 2 replaces
                        // the earlier string.
                        if (source.ReadString() is { } __key_user_token)
                        {
                            instance.user_token = __key_user_token;
                        }
                        continue;
                    }
                case 3:
                    {
                        if (instance is null)
                        {
                            instance = new noblesse.Request.LoginUser();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        if (source.ReadString() is { } __key_build_info)
                        {
                            instance.build_info = __key_build_info;
                        }
                        continue;
                    }
                default:
                    if (instance is null)
                    {
                        instance = new noblesse.Request.LoginUser();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
        }
    
        if (instance is null)
        {
            instance = new noblesse.Request.LoginUser();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes package_item as field 1 and the nested receipt message as field 2, but only when the
    /// receipt is set.
    /// </summary>
    private static void Write(noblesse.Request.PackageItemShop instance, ProtoBuf.ProtoWriter dest)
    {
        Type type = instance.GetType();
        if (type != typeof(noblesse.Request.PackageItemShop))
        {
        	TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.PackageItemShop), instance.GetType());
        }
        {
            int number = instance.package_item;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(number, dest);
        }

        if (instance.receipt is { } __key_receipt)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            // As with the event records, the receipt body is written by the overload for its own
            // type. StartSubItem and EndSubItem around it supply the length prefix.
            ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoWriter.StartSubItem(__key_receipt, dest);
            Write(__key_receipt, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token2, dest);
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads package_item from field 1 and merges the nested receipt from field 2. Unknown fields
    /// are kept as extension data.
    /// </summary>
    private static noblesse.Request.PackageItemShop Read(noblesse.Request.PackageItemShop instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (instance is null)
                        {
                            instance = new noblesse.Request.PackageItemShop();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.package_item = source.ReadInt32();
                        continue;
                    }
                case 2:
                    {
                        if (instance is null)
                        {
                            instance = new noblesse.Request.PackageItemShop();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // The existing receipt is handed to the nested Read, so a caller-supplied
                        // receipt can be filled in rather than discarded. The assignment that
                        // follows runs only for a non-null result.
                        var tmp = instance.receipt;
                        var token = ProtoBuf.ProtoReader.StartSubItem(source);
                        var newVal = Read(tmp, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (newVal is not null)
                        {
                            instance.receipt = newVal;
                        }
        
                        continue;
                    }
                default:
                    if (instance is null)
                    {
                        instance = new noblesse.Request.PackageItemShop();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
        }
    
        if (instance is null)
        {
            instance = new noblesse.Request.PackageItemShop();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes zone_index and zone_number as integers and result_flag as a boolean. None of the
    /// three is optional, so all are always present in the output.
    /// </summary>
    private static void Write(noblesse.Request.PowerWarfareCombatEnd instance, ProtoBuf.ProtoWriter dest)
    {
        Type type = instance.GetType();
        if (type != typeof(noblesse.Request.PowerWarfareCombatEnd))
        {
        	TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.PowerWarfareCombatEnd), instance.GetType());
        }
        {
            int number = instance.zone_index;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(number, dest);
        }

        {
            int number = instance.zone_number;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(number, dest);
        }

        {
            bool flag = instance.result_flag;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(flag, dest);
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads the combat-end layout. Field 3 is decoded as a boolean to match WriteBoolean in the
    /// Write above.
    /// </summary>
    private static noblesse.Request.PowerWarfareCombatEnd Read(noblesse.Request.PowerWarfareCombatEnd instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (instance is null)
                        {
                            instance = new noblesse.Request.PowerWarfareCombatEnd();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.zone_index = source.ReadInt32();
                        continue;
                    }
                case 2:
                    {
                        if (instance is null)
                        {
                            instance = new noblesse.Request.PowerWarfareCombatEnd();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.zone_number = source.ReadInt32();
                        continue;
                    }
                case 3:
                    {
                        if (instance is null)
                        {
                            instance = new noblesse.Request.PowerWarfareCombatEnd();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Reads back the boolean written as field 3. The start request uses the
                        // same field number for an integer instead.
                        instance.result_flag = source.ReadBoolean();
                        continue;
                    }
                default:
                    if (instance is null)
                    {
                        instance = new noblesse.Request.PowerWarfareCombatEnd();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
        }
    
        if (instance is null)
        {
            instance = new noblesse.Request.PowerWarfareCombatEnd();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Uses the same zone_index and zone_number as fields 1 and 2 as the combat-end request, with
    /// an integer difficulty_selection as field 3 in place of the boolean result flag. The two
    /// messages share field numbers but not the type of field 3.
    /// </summary>
    private static void Write(noblesse.Request.PowerWarfareCombatStart instance, ProtoBuf.ProtoWriter dest)
    {
        Type type = instance.GetType();
        if (type != typeof(noblesse.Request.PowerWarfareCombatStart))
        {
        	TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.PowerWarfareCombatStart), instance.GetType());
        }
        {
            int number = instance.zone_index;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(number, dest);
        }

        {
            int number = instance.zone_number;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(number, dest);
        }

        {
            // Written as a varint. For example, a selection of 2 goes out as the bytes 0x18 0x02:
            // the tag for field 3 with the Variant wire type, followed by the value.
            int number = instance.difficulty_selection;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(number, dest);
        }

        // Any extension data kept on this instance is emitted after the three known fields, as in
        // every Write overload here.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
}
