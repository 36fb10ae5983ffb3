public sealed partial class noblesse_serializer : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Serializes a request that carries one string at field 1. The steps run in a fixed order:
    /// check the runtime type, write the field if present, then re-emit any stored extension data.
    /// </summary>
    private static void Write(global::noblesse.Request.GuildMemberMsgEdit obj, global::ProtoBuf.ProtoWriter writer) {
        // Only the exact type is accepted. A derived instance is rejected with
        // ThrowUnexpectedSubtype because this method writes only the fields of this layout and
        // would silently drop a subtype's extra members.
        if (obj.GetType() != typeof(global::noblesse.Request.GuildMemberMsgEdit)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Request.GuildMemberMsgEdit), obj.GetType());
        string tmp_msg = obj.msg;
        // A null msg leaves field 1 out of the output entirely. An empty string is still written
        // as header plus zero length, the bytes 0x0A 0x00, so null and "" stay distinguishable on
        // the wire.
        if(tmp_msg != null) {
            // Field 1 with wire type String gives the tag byte (1 << 3) | 2 = 0x0A. WriteString
            // then emits the UTF-8 byte length followed by the bytes, so "hi" becomes 0x0A 0x02
            // 0x68 0x69.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(tmp_msg, writer);
        }
        // Fields that Read captured through its default branch are written back here, after the
        // known fields. Without this, an unknown field received and then re-sent would be lost on
        // the round trip.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Fills the instance passed as obj, or builds a new one when obj is null. Passing an existing
    /// object merges the incoming fields into it instead of replacing it.
    /// </summary>
    private static global::noblesse.Request.GuildMemberMsgEdit Read(global::noblesse.Request.GuildMemberMsgEdit obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        // ReadFieldHeader returns 0 at the end of the input, or at the end of the current
        // length-limited sub-item. That is the only way this loop ends normally.
        while((field = reader.ReadFieldHeader()) > 0) {
            switch(field) {
                default:
                    // The object is created on the first field seen, whatever its number, and
                    // registered with the reader through NoteObject before anything else is stored
                    // on it. Unknown field numbers are then kept as extension data rather than
                    // discarded.
                    if(obj == null) { global::noblesse.Request.GuildMemberMsgEdit tmp = new global::noblesse.Request.GuildMemberMsgEdit(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    reader.AppendExtensionData(obj);
                    break;
                case 1:
                    if(obj == null) { global::noblesse.Request.GuildMemberMsgEdit tmp = new global::noblesse.Request.GuildMemberMsgEdit(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    // When field 1 appears more than once, each read overwrites the previous one,
                    // so the last occurrence wins.
                    string tmp_msg = reader.ReadString();
                    // The null guard keeps an existing msg in place unless a string was actually
                    // read.
                    if(tmp_msg != null) obj.msg = tmp_msg;
                    break;
            }
        }
        // A message with no fields at all, for example zero bytes, still yields a fresh empty
        // instance. Callers therefore get an object back rather than null.
        if(obj == null) { global::noblesse.Request.GuildMemberMsgEdit tmp = new global::noblesse.Request.GuildMemberMsgEdit(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
        return obj;
    }

    /// <summary>
    /// Same single-string layout as the member message edit: msg travels as field 1, tag 0x0A, and
    /// is omitted when null.
    /// </summary>
    private static void Write(global::noblesse.Request.GuildMsgEdit obj, global::ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(global::noblesse.Request.GuildMsgEdit)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Request.GuildMsgEdit), obj.GetType());
        string tmp_msg = obj.msg;
        if(tmp_msg != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(tmp_msg, writer);
        }
        // Writing the extension data last keeps the known field ahead of any preserved unknown
        // fields.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Merges into obj when one is supplied; otherwise the instance is created lazily on the first
    /// field, or after the loop if the payload is empty.
    /// </summary>
    private static global::noblesse.Request.GuildMsgEdit Read(global::noblesse.Request.GuildMsgEdit obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            switch(field) {
                default:
                    if(obj == null) { global::noblesse.Request.GuildMsgEdit tmp = new global::noblesse.Request.GuildMsgEdit(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    // An unrecognized field, say number 2 from a newer schema, is stored on obj
                    // rather than skipped. The Write method can then emit it again.
                    reader.AppendExtensionData(obj);
                    break;
                case 1:
                    if(obj == null) { global::noblesse.Request.GuildMsgEdit tmp = new global::noblesse.Request.GuildMsgEdit(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    string tmp_msg = reader.ReadString();
                    // Repeated field-1 entries overwrite each other, and a null read never clears
                    // a value already present.
                    if(tmp_msg != null) obj.msg = tmp_msg;
                    break;
            }
        }
        if(obj == null) { global::noblesse.Request.GuildMsgEdit tmp = new global::noblesse.Request.GuildMsgEdit(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
        return obj;
    }

    /// <summary>
    /// Writes guild_name as field 1, length-delimited. A null name produces no bytes for that
    /// field; only the extension data, if any, follows.
    /// </summary>
    private static void Write(global::noblesse.Request.GuildNameChange obj, global::ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(global::noblesse.Request.GuildNameChange)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Request.GuildNameChange), obj.GetType());
        string tmp_guild_name = obj.guild_name;
        if(tmp_guild_name != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(tmp_guild_name, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Decodes the name-change request. guild_name is the only known field; everything else goes to
    /// extension data.
    /// </summary>
    private static global::noblesse.Request.GuildNameChange Read(global::noblesse.Request.GuildNameChange obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            switch(field) {
                default:
                    if(obj == null) { global::noblesse.Request.GuildNameChange tmp = new global::noblesse.Request.GuildNameChange(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    reader.AppendExtensionData(obj);
                    break;
                case 1:
                    if(obj == null) { global::noblesse.Request.GuildNameChange tmp = new global::noblesse.Request.GuildNameChange(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    string tmp_guild_name = reader.ReadString();
                    // The last non-null occurrence of field 1 becomes guild_name. An earlier value
                    // on a passed-in obj survives only if field 1 never appears.
                    if(tmp_guild_name != null) obj.guild_name = tmp_guild_name;
                    break;
            }
        }
        if(obj == null) { global::noblesse.Request.GuildNameChange tmp = new global::noblesse.Request.GuildNameChange(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
        return obj;
    }

    /// <summary>
    /// Writes guild_name as field 1, tag 0x0A, when it is not null, followed by preserved extension
    /// data.
    /// </summary>
    private static void Write(global::noblesse.Request.GuildNameCheck obj, global::ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(global::noblesse.Request.GuildNameCheck)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Request.GuildNameCheck), obj.GetType());
        string tmp_guild_name = obj.guild_name;
        if(tmp_guild_name != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(tmp_guild_name, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Field 1 fills guild_name and every other field number is kept as extension data. An empty
    /// payload still returns a new instance.
    /// </summary>
    private static global::noblesse.Request.GuildNameCheck Read(global::noblesse.Request.GuildNameCheck obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            switch(field) {
                default:
                    if(obj == null) { global::noblesse.Request.GuildNameCheck tmp = new global::noblesse.Request.GuildNameCheck(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    reader.AppendExtensionData(obj);
                    break;
                case 1:
                    if(obj == null) { global::noblesse.Request.GuildNameCheck tmp = new global::noblesse.Request.GuildNameCheck(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    string tmp_guild_name = reader.ReadString();
                    if(tmp_guild_name != null) obj.guild_name = tmp_guild_name;
                    break;
            }
        }
        if(obj == null) { global::noblesse.Request.GuildNameCheck tmp = new global::noblesse.Request.GuildNameCheck(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
        return obj;
    }

    /// <summary>
    /// Writes notify_msg as field 1 with tag 0x0A. A null notify_msg omits the field, while an
    /// empty one writes 0x0A 0x00.
    /// </summary>
    private static void Write(global::noblesse.Request.GuildNotifyEdit obj, global::ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(global::noblesse.Request.GuildNotifyEdit)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Request.GuildNotifyEdit), obj.GetType());
        string tmp_notify_msg = obj.notify_msg;
        if(tmp_notify_msg != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(tmp_notify_msg, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads notify_msg from field 1. When obj is passed in, fields absent from the stream leave
    /// its existing values untouched.
    /// </summary>
    private static global::noblesse.Request.GuildNotifyEdit Read(global::noblesse.Request.GuildNotifyEdit obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            switch(field) {
                default:
                    if(obj == null) { global::noblesse.Request.GuildNotifyEdit tmp = new global::noblesse.Request.GuildNotifyEdit(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    reader.AppendExtensionData(obj);
                    break;
                case 1:
                    if(obj == null) { global::noblesse.Request.GuildNotifyEdit tmp = new global::noblesse.Request.GuildNotifyEdit(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    string tmp_notify_msg = reader.ReadString();
                    if(tmp_notify_msg != null) obj.notify_msg = tmp_notify_msg;
                    break;
            }
        }
        if(obj == null) { global::noblesse.Request.GuildNotifyEdit tmp = new global::noblesse.Request.GuildNotifyEdit(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
        return obj;
    }

    /// <summary>
    /// boss_damage is a value type, so it has no null check and is written even when it is zero. A
    /// zero damage gives the two bytes 0x08 0x00.
    /// </summary>
    private static void Write(global::noblesse.Request.GuildRaidEnd obj, global::ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(global::noblesse.Request.GuildRaidEnd)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Request.GuildRaidEnd), obj.GetType());
        int tmp_boss_damage = obj.boss_damage;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        // WriteInt32 encodes a varint. A value such as 300 takes two bytes (0xAC 0x02), while a
        // negative value is sign-extended to the full 10-byte varint form used for int32 in
        // protobuf.
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp_boss_damage, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads boss_damage from field 1. If the field is absent, boss_damage keeps whatever the new
    /// or passed-in object already holds.
    /// </summary>
    private static global::noblesse.Request.GuildRaidEnd Read(global::noblesse.Request.GuildRaidEnd obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            switch(field) {
                default:
                    if(obj == null) { global::noblesse.Request.GuildRaidEnd tmp = new global::noblesse.Request.GuildRaidEnd(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    reader.AppendExtensionData(obj);
                    break;
                case 1:
                    if(obj == null) { global::noblesse.Request.GuildRaidEnd tmp = new global::noblesse.Request.GuildRaidEnd(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    int tmp_boss_damage = reader.ReadInt32();
                    // With no null check possible, a repeated field 1 simply overwrites, and the
                    // last value wins.
                    obj.boss_damage = tmp_boss_damage;
                    break;
            }
        }
        if(obj == null) { global::noblesse.Request.GuildRaidEnd tmp = new global::noblesse.Request.GuildRaidEnd(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
        return obj;
    }

    /// <summary>
    /// add_hero_uid is written unconditionally as field 1 varint, so a uid of 0 still appears as
    /// 0x08 0x00.
    /// </summary>
    private static void Write(global::noblesse.Request.GuildRaidHeroAdd obj, global::ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(global::noblesse.Request.GuildRaidHeroAdd)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Request.GuildRaidHeroAdd), obj.GetType());
        int tmp_add_hero_uid = obj.add_hero_uid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp_add_hero_uid, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads add_hero_uid from field 1; unknown fields are preserved for re-emission by Write.
    /// </summary>
    private static global::noblesse.Request.GuildRaidHeroAdd Read(global::noblesse.Request.GuildRaidHeroAdd obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            switch(field) {
                default:
                    if(obj == null) { global::noblesse.Request.GuildRaidHeroAdd tmp = new global::noblesse.Request.GuildRaidHeroAdd(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    reader.AppendExtensionData(obj);
                    break;
                case 1:
                    if(obj == null) { global::noblesse.Request.GuildRaidHeroAdd tmp = new global::noblesse.Request.GuildRaidHeroAdd(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    int tmp_add_hero_uid = reader.ReadInt32();
                    obj.add_hero_uid = tmp_add_hero_uid;
                    break;
            }
        }
        if(obj == null) { global::noblesse.Request.GuildRaidHeroAdd tmp = new global::noblesse.Request.GuildRaidHeroAdd(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
        return obj;
    }

    /// <summary>
    /// Writes three repeated int lists, as fields 1 to 3, and then an optional nested event_info as
    /// field 4. Each list is written unpacked, with its own header before every element.
    /// </summary>
    private static void Write(global::noblesse.Request.GuildRaidStart obj, global::ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(global::noblesse.Request.GuildRaidStart)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Request.GuildRaidStart), obj.GetType());
        global::System.Collections.Generic.List<int> tmp_add_group_id = obj.add_group_id;
        if(tmp_add_group_id != null) {
            // For add_group_id = [3, 9] the output is 0x08 0x03 0x08 0x09. An empty list writes
            // nothing, which is identical on the wire to a null list.
            foreach(int item in tmp_add_group_id) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(item, writer);
            }
        }
        global::System.Collections.Generic.List<int> tmp_hero_uids = obj.hero_uids;
        if(tmp_hero_uids != null) {
            foreach(int item in tmp_hero_uids) {
                // hero_uids use field 2, so each element is prefixed by tag 0x10; [5, 7] becomes
                // 0x10 0x05 0x10 0x07.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(item, writer);
            }
        }
        global::System.Collections.Generic.List<int> tmp_help_member_uids = obj.help_member_uids;
        if(tmp_help_member_uids != null) {
            foreach(int item in tmp_help_member_uids) {
                // help_member_uids use field 3, tag 0x18, again one header per element.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(item, writer);
            }
        }
        global::noblesse.Common.EventQuestAction tmp_event_info = obj.event_info;
        if(tmp_event_info != null) {
            // A nested message is length-delimited. Field 4 with wire type String gives the tag (4
            // << 3) | 2 = 0x22.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
            // StartSubItem opens a length-prefixed region whose length is only known after the
            // nested Write finishes. EndSubItem with the same token closes it, so the two must
            // stay paired around the nested call.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(tmp_event_info, writer);
            // Overload resolution picks the Write for EventQuestAction in this class. It is not a
            // recursive call to this method.
            Write(tmp_event_info, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads the raid-start request. Fields 1 to 3 are int lists and field 4 is a nested message;
    /// any other field number becomes extension data.
    /// </summary>
    private static global::noblesse.Request.GuildRaidStart Read(global::noblesse.Request.GuildRaidStart obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            // expected is shared by the three list cases. It holds the field number whose repeated
            // headers the inner do-while loops may consume.
            int expected;
            switch(field) {
                default:
                    if(obj == null) { global::noblesse.Request.GuildRaidStart tmp = new global::noblesse.Request.GuildRaidStart(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    reader.AppendExtensionData(obj);
                    break;
                case 1:
                    if(obj == null) { global::noblesse.Request.GuildRaidStart tmp = new global::noblesse.Request.GuildRaidStart(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    global::System.Collections.Generic.List<int> tmp_add_group_id = obj.add_group_id;
                    if(tmp_add_group_id == null) tmp_add_group_id = new global::System.Collections.Generic.List<int>();
                    // Both encodings of a repeated int are accepted. A non-String wire type means
                    // the sender used the unpacked form, one header per value, as Write above
                    // produces.
                    if (reader.WireType != global::ProtoBuf.WireType.String)
                    {
                        // The current field number is captured so the loop below only continues
                        // while the headers repeat this same field.
                        expected = reader.FieldNumber;
                        // After each value, TryReadFieldHeader consumes the next header only if it
                        // carries the expected number; otherwise it leaves it for the outer loop.
                        // Given 0x08 0x03 0x08 0x09 0x10 0x01, this reads 3 and 9 and then stops
                        // at the field-2 header.
                        do
                        {
                            tmp_add_group_id.Add(reader.ReadInt32());
                        } while (reader.TryReadFieldHeader(expected));
                    }
                    else
                    {
                        // A String wire type means the packed form: one length-prefixed block
                        // holding bare varints. For example, 0x0A 0x02 0x03 0x09 yields 3 and 9.
                        var tok = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // HasSubValue stays true until the reader reaches the end of the block
                        // opened by StartSubItem.
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader)) { tmp_add_group_id.Add(reader.ReadInt32()); }
                        // EndSubItem must be called with the token from StartSubItem so the reader
                        // resumes right after the packed block.
                        global::ProtoBuf.ProtoReader.EndSubItem(tok, reader);
                    }
                    break;
                // hero_uids follows the same dual-format rule as field 1, accepting either
                // repeated headers or one packed block.
                case 2:
                    if(obj == null) { global::noblesse.Request.GuildRaidStart tmp = new global::noblesse.Request.GuildRaidStart(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    global::System.Collections.Generic.List<int> tmp_hero_uids = obj.hero_uids;
                    if(tmp_hero_uids == null) tmp_hero_uids = new global::System.Collections.Generic.List<int>();
                    if (reader.WireType != global::ProtoBuf.WireType.String)
                    {
                        expected = reader.FieldNumber;
                        do
                        {
                            tmp_hero_uids.Add(reader.ReadInt32());
                        } while (reader.TryReadFieldHeader(expected));
                    }
                    else
                    {
                        var tok = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader)) { tmp_hero_uids.Add(reader.ReadInt32()); }
                        global::ProtoBuf.ProtoReader.EndSubItem(tok, reader);
                    }
                    break;
                // help_member_uids is decoded the same way: unpacked runs through
                // TryReadFieldHeader, packed blocks through HasSubValue.
                case 3:
                    if(obj == null) { global::noblesse.Request.GuildRaidStart tmp = new global::noblesse.Request.GuildRaidStart(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    global::System.Collections.Generic.List<int> tmp_help_member_uids = obj.help_member_uids;
                    if(tmp_help_member_uids == null) tmp_help_member_uids = new global::System.Collections.Generic.List<int>();
                    if (reader.WireType != global::ProtoBuf.WireType.String)
                    {
                        expected = reader.FieldNumber;
                        do
                        {
                            tmp_help_member_uids.Add(reader.ReadInt32());
                        } while (reader.TryReadFieldHeader(expected));
                    }
                    else
                    {
                        var tok = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader)) { tmp_help_member_uids.Add(reader.ReadInt32()); }
                        global::ProtoBuf.ProtoReader.EndSubItem(tok, reader);
                    }
                    break;
                case 4:
                    if(obj == null) { global::noblesse.Request.GuildRaidStart tmp = new global::noblesse.Request.GuildRaidStart(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    global::noblesse.Common.EventQuestAction tmp_event_info = obj.event_info;
                    // StartSubItem limits the reader to the length of this nested message. The
                    // nested Read's loop therefore sees ReadFieldHeader return 0 at the end of
                    // event_info, instead of consuming the fields that follow it.
                    var tmpsub_event_info = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The existing event_info is passed in, so a second field-4 occurrence merges
                    // into the same instance rather than replacing it.
                    tmp_event_info = Read(tmp_event_info, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(tmpsub_event_info, reader);
                    // Only a non-null result is stored, so an existing event_info is not cleared.
                    if(tmp_event_info != null) obj.event_info = tmp_event_info;
                    break;
            }
        }
        if(obj == null) { global::noblesse.Request.GuildRaidStart tmp = new global::noblesse.Request.GuildRaidStart(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
        return obj;
    }

    /// <summary>
    /// The enum is mapped to fixed wire numbers 1 to 5 case by case rather than cast. The numeric
    /// values of HallOfFameType therefore need not match the protocol.
    /// </summary>
    private static void Write(global::noblesse.Request.HallOfFame obj, global::ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(global::noblesse.Request.HallOfFame)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Request.HallOfFame), obj.GetType());
        global::noblesse.Define.HallOfFameType tmp_type = obj.type;
        // The header is written before the value is validated. An unknown enum value throws after
        // the tag byte 0x08 is already in the output.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (tmp_type)
        {
            case global::noblesse.Define.HallOfFameType.HALL_RATE: global::ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
            case global::noblesse.Define.HallOfFameType.HALL_KILL: global::ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
            case global::noblesse.Define.HallOfFameType.HALL_DAMAGE: global::ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
            // HALL_PVP, for example, is sent as 0x08 0x04.
            case global::noblesse.Define.HallOfFameType.HALL_PVP: global::ProtoBuf.ProtoWriter.WriteInt32(4, writer); break;
            case global::noblesse.Define.HallOfFameType.HALL_GUILD: global::ProtoBuf.ProtoWriter.WriteInt32(5, writer); break;
            // Any value outside the five listed members, such as an integer cast to
            // HallOfFameType, raises an enum exception instead of being written.
            default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, tmp_type); break;
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads type from field 1 by translating the wire numbers 1 to 5 back to enum members.
    /// </summary>
    private static global::noblesse.Request.HallOfFame Read(global::noblesse.Request.HallOfFame obj, global::ProtoBuf.ProtoReader reader) {
        // tmp_type is declared outside the loop with the enum's default value. obj.type, however,
        // is only assigned when field 1 is actually present.
        global::noblesse.Define.HallOfFameType tmp_type = default(global::noblesse.Define.HallOfFameType);
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            switch(field) {
                default:
                    if(obj == null) { global::noblesse.Request.HallOfFame tmp = new global::noblesse.Request.HallOfFame(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    reader.AppendExtensionData(obj);
                    break;
                case 1:
                    if(obj == null) { global::noblesse.Request.HallOfFame tmp = new global::noblesse.Request.HallOfFame(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    // The reverse of the mapping in Write: 1 is HALL_RATE through 5 is HALL_GUILD.
                    // A wire value such as 0 or 6 throws through ThrowEnumException.
                    int enumValue; switch(enumValue = reader.ReadInt32()) {
                            case 1: tmp_type = global::noblesse.Define.HallOfFameType.HALL_RATE; break;
                            case 2: tmp_type = global::noblesse.Define.HallOfFameType.HALL_KILL; break;
                            case 3: tmp_type = global::noblesse.Define.HallOfFameType.HALL_DAMAGE; break;
                            case 4: tmp_type = global::noblesse.Define.HallOfFameType.HALL_PVP; break;
                            case 5: tmp_type = global::noblesse.Define.HallOfFameType.HALL_GUILD; break;
                            default: reader.ThrowEnumException(typeof(global::noblesse.Define.HallOfFameType), enumValue); break;
                        }
                    // When field 1 repeats, the last valid value wins.
                    obj.type = tmp_type;
                    break;
            }
        }
        if(obj == null) { global::noblesse.Request.HallOfFame tmp = new global::noblesse.Request.HallOfFame(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
        return obj;
    }

    /// <summary>
    /// hero_uid (field 1) and delete_uid (field 2) are always written, even when 0, as varints.
    /// event_info follows as field 3 only when it is not null.
    /// </summary>
    private static void Write(global::noblesse.Request.HeroCompose obj, global::ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(global::noblesse.Request.HeroCompose)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Request.HeroCompose), obj.GetType());
        int tmp_hero_uid = obj.hero_uid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp_hero_uid, writer);
        int tmp_delete_uid = obj.delete_uid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp_delete_uid, writer);
        global::noblesse.Common.EventQuestAction tmp_event_info = obj.event_info;
        if(tmp_event_info != null) {
            // Field 3, length-delimited, gives the tag 0x1A; the nested message bytes are framed
            // by StartSubItem and EndSubItem.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(tmp_event_info, writer);
            Write(tmp_event_info, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads the two int fields and the nested field 3. An absent int leaves the field at its
    /// existing value on obj.
    /// </summary>
    private static global::noblesse.Request.HeroCompose Read(global::noblesse.Request.HeroCompose obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            switch(field) {
                default:
                    if(obj == null) { global::noblesse.Request.HeroCompose tmp = new global::noblesse.Request.HeroCompose(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    reader.AppendExtensionData(obj);
                    break;
                case 1:
                    if(obj == null) { global::noblesse.Request.HeroCompose tmp = new global::noblesse.Request.HeroCompose(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    int tmp_hero_uid = reader.ReadInt32();
                    obj.hero_uid = tmp_hero_uid;
                    break;
                case 2:
                    if(obj == null) { global::noblesse.Request.HeroCompose tmp = new global::noblesse.Request.HeroCompose(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    int tmp_delete_uid = reader.ReadInt32();
                    obj.delete_uid = tmp_delete_uid;
                    break;
                case 3:
                    if(obj == null) { global::noblesse.Request.HeroCompose tmp = new global::noblesse.Request.HeroCompose(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    global::noblesse.Common.EventQuestAction tmp_event_info = obj.event_info;
                    // The reader is bounded to the field-3 payload so the nested Read stops at its
                    // end and control returns here for the outer fields.
                    var tmpsub_event_info = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    tmp_event_info = Read(tmp_event_info, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(tmpsub_event_info, reader);
                    // A non-null nested result replaces event_info. Because the existing instance
                    // was passed into Read, this is normally that same object with merged fields.
                    if(tmp_event_info != null) obj.event_info = tmp_event_info;
                    break;
            }
        }
        if(obj == null) { global::noblesse.Request.HeroCompose tmp = new global::noblesse.Request.HeroCompose(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
        return obj;
    }

    /// <summary>
    /// Writes hero_uid as field 1 and then material_list as field 2, unpacked, one 0x10 header per
    /// element. event_info follows as field 3 when present.
    /// </summary>
    private static void Write(global::noblesse.Request.HeroEnchant obj, global::ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(global::noblesse.Request.HeroEnchant)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Request.HeroEnchant), obj.GetType());
        int tmp_hero_uid = obj.hero_uid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp_hero_uid, writer);
        global::System.Collections.Generic.List<int> tmp_material_list = obj.material_list;
        // A null material_list and an empty one both produce no field-2 bytes, so a reader cannot
        // tell them apart.
        if(tmp_material_list != null) {
            foreach(int item in tmp_material_list) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(item, writer);
            }
        }
        global::noblesse.Common.EventQuestAction tmp_event_info = obj.event_info;
        if(tmp_event_info != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(tmp_event_info, writer);
            Write(tmp_event_info, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads hero_uid, material_list and event_info. material_list accepts both the unpacked and
    /// packed encodings of field 2.
    /// </summary>
    private static global::noblesse.Request.HeroEnchant Read(global::noblesse.Request.HeroEnchant obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            switch(field) {
                default:
                    if(obj == null) { global::noblesse.Request.HeroEnchant tmp = new global::noblesse.Request.HeroEnchant(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    reader.AppendExtensionData(obj);
                    break;
                case 1:
                    if(obj == null) { global::noblesse.Request.HeroEnchant tmp = new global::noblesse.Request.HeroEnchant(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    int tmp_hero_uid = reader.ReadInt32();
                    obj.hero_uid = tmp_hero_uid;
                    break;
                case 2:
                    if(obj == null) { global::noblesse.Request.HeroEnchant tmp = new global::noblesse.Request.HeroEnchant(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    global::System.Collections.Generic.List<int> tmp_material_list = obj.material_list;
                    if(tmp_material_list == null) tmp_material_list = new global::System.Collections.Generic.List<int>();
                    if (reader.WireType != global::ProtoBuf.WireType.String)
                    {
                        // expected is declared per case here, holding field 2 so that consecutive
                        // field-2 headers are consumed inside the do-while.
                        var expected = reader.FieldNumber;
                        do
                        {
                            tmp_material_list.Add(reader.ReadInt32());
                        } while (reader.TryReadFieldHeader(expected));
                    }
                    else
                    {
                        // The packed field-2 block, for example 0x12 0x03 0x01 0x02 0x03, yields
                        // the values 1, 2 and 3.
                        var tok = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader)) { tmp_material_list.Add(reader.ReadInt32()); }
                        global::ProtoBuf.ProtoReader.EndSubItem(tok, reader);
                    }
                    break;
                case 3:
                    if(obj == null) { global::noblesse.Request.HeroEnchant tmp = new global::noblesse.Request.HeroEnchant(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    global::noblesse.Common.EventQuestAction tmp_event_info = obj.event_info;
                    var tmpsub_event_info = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The existing event_info is passed so repeated field-3 entries merge into one
                    // instance.
                    tmp_event_info = Read(tmp_event_info, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(tmpsub_event_info, reader);
                    if(tmp_event_info != null) obj.event_info = tmp_event_info;
                    break;
            }
        }
        if(obj == null) { global::noblesse.Request.HeroEnchant tmp = new global::noblesse.Request.HeroEnchant(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
        return obj;
    }

    /// <summary>
    /// Writes hero_uid as field 1 and material_uids as field 2, unpacked, followed by the optional
    /// nested event_info as field 3. It uses the same exact-type check and the same final
    /// extension-data step as the other writers.
    /// </summary>
    private static void Write(global::noblesse.Request.HeroEvolution obj, global::ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(global::noblesse.Request.HeroEvolution)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Request.HeroEvolution), obj.GetType());
        int tmp_hero_uid = obj.hero_uid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp_hero_uid, writer);
        global::System.Collections.Generic.List<int> tmp_material_uids = obj.material_uids;
        if(tmp_material_uids != null) {
            // Each uid gets its own 0x10 header, so material_uids [4, 8] becomes 0x10 0x04 0x10
            // 0x08.
            foreach(int item in tmp_material_uids) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(item, writer);
            }
        }
        global::noblesse.Common.EventQuestAction tmp_event_info = obj.event_info;
        if(tmp_event_info != null) {
            // Field 3, length-delimited (tag 0x1A), wraps the nested EventQuestAction between
            // StartSubItem and EndSubItem.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(tmp_event_info, writer);
            Write(tmp_event_info, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // Preserved unknown fields come last, after field 3.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
}
