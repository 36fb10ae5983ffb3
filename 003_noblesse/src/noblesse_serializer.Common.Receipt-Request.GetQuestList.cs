// Write/Read methods that Serialize, Deserialize and the other parts call but no part of the serializer held.
public sealed partial class noblesse_serializer : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Fills a Receipt from the reader and returns it. When obj is non-null the decoded fields are
    /// merged into that instance, and fields absent from the stream keep their current values. The
    /// loop reads one field header per pass and dispatches on the field number. ReadFieldHeader
    /// returns 0 at the end of the message or the bounded sub-item, which ends the loop. Fields may
    /// arrive in any order. If one number appears twice, the later value overwrites the earlier
    /// one.
    /// </summary>
    private static global::noblesse.Common.Receipt Read(global::noblesse.Common.Receipt obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            switch(field) {
                default:
                    // Any field number other than 1 to 8 lands here. The instance is still created
                    // first, because an unknown field can be the first one in the stream.
                    // AppendExtensionData stores the raw field on obj, so a later Write of the
                    // same object can emit it again instead of losing it.
                    if(obj == null) { global::noblesse.Common.Receipt tmp = new global::noblesse.Common.Receipt(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    reader.AppendExtensionData(obj);
                    break;
                case 1:
                    // The same lazy creation is repeated in every case because any field may be
                    // the first to arrive. NoteObject hands the new instance to the reader before
                    // anything is stored on it. When the caller supplied obj, this whole block is
                    // skipped and the call merges into the caller's object.
                    if(obj == null) { global::noblesse.Common.Receipt tmp = new global::noblesse.Common.Receipt(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    // pay_type is decoded as a plain int32 varint and stored with no range check,
                    // so whatever number the sender wrote ends up in the field.
                    int tmp_pay_type = reader.ReadInt32();
                    obj.pay_type = tmp_pay_type;
                    break;
                case 2:
                    if(obj == null) { global::noblesse.Common.Receipt tmp = new global::noblesse.Common.Receipt(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    string tmp_pay_id = reader.ReadString();
                    // A null result from ReadString leaves the current pay_id untouched. An empty
                    // string on the wire is not null, so it does assign "". Fields 3, 4, 5, 6 and
                    // 8 below follow the same rule.
                    if(tmp_pay_id != null) obj.pay_id = tmp_pay_id;
                    break;
                case 3:
                    if(obj == null) { global::noblesse.Common.Receipt tmp = new global::noblesse.Common.Receipt(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    string tmp_transaction_id = reader.ReadString();
                    if(tmp_transaction_id != null) obj.transaction_id = tmp_transaction_id;
                    break;
                case 4:
                    if(obj == null) { global::noblesse.Common.Receipt tmp = new global::noblesse.Common.Receipt(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    string tmp_purchaseToken = reader.ReadString();
                    if(tmp_purchaseToken != null) obj.purchaseToken = tmp_purchaseToken;
                    break;
                case 5:
                    if(obj == null) { global::noblesse.Common.Receipt tmp = new global::noblesse.Common.Receipt(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    string tmp_payload = reader.ReadString();
                    if(tmp_payload != null) obj.payload = tmp_payload;
                    break;
                case 6:
                    if(obj == null) { global::noblesse.Common.Receipt tmp = new global::noblesse.Common.Receipt(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    string tmp_product_id = reader.ReadString();
                    if(tmp_product_id != null) obj.product_id = tmp_product_id;
                    break;
                case 7:
                    if(obj == null) { global::noblesse.Common.Receipt tmp = new global::noblesse.Common.Receipt(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    // Field 7 is a varint that ReadBoolean turns into already_purchase. Because
                    // the assignment is unconditional, a repeated field 7 takes the last value.
                    bool tmp_already_purchase = reader.ReadBoolean();
                    obj.already_purchase = tmp_already_purchase;
                    break;
                case 8:
                    if(obj == null) { global::noblesse.Common.Receipt tmp = new global::noblesse.Common.Receipt(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    string tmp_web_result = reader.ReadString();
                    if(tmp_web_result != null) obj.web_result = tmp_web_result;
                    break;
            }
        }
        // A message with no fields at all, such as a zero-length sub-item, never enters the
        // switch, so obj could still be null here. Creating it at this point means the method does
        // not return null for an empty message. Callers get an object with its constructor
        // defaults instead. Every message Read below ends with the same step.
        if(obj == null) { global::noblesse.Common.Receipt tmp = new global::noblesse.Common.Receipt(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
        return obj;
    }
    /// <summary>
    /// Encodes a SecretDungeonInfo in ascending field-number order. The int fields 1, 4 and 5 and
    /// the bool field 6 are written on every call, even when zero or false. nick_name (2) and
    /// leader_info (3) are skipped only when null. obj must be non-null, since the GetType call on
    /// the next line would throw NullReferenceException before any byte is written.
    /// </summary>
    private static void Write(global::noblesse.Common.SecretDungeonInfo obj, global::ProtoBuf.ProtoWriter writer) {
        // The exact-type check throws through ThrowUnexpectedSubtype for any subclass instance.
        // This writer only knows the declared fields of SecretDungeonInfo, so a derived object
        // could not be represented faithfully. Every message Write below opens with the same
        // guard.
        if (obj.GetType() != typeof(global::noblesse.Common.SecretDungeonInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Common.SecretDungeonInfo), obj.GetType());
        int tmp_user_id = obj.user_id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp_user_id, writer);
        string tmp_nick_name = obj.nick_name;
        if(tmp_nick_name != null) {
            // Strings are length-delimited, hence WireType.String. A non-null empty nick_name is
            // still written, as a header followed by a zero length.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(tmp_nick_name, writer);
        }
        global::noblesse.Common.ItemInfo tmp_leader_info = obj.leader_info;
        if(tmp_leader_info != null) {
            // A nested message is also length-delimited, so it uses WireType.String. StartSubItem
            // returns a token that must be handed back to EndSubItem after the inner Write. This
            // bracketing lets the writer produce the length prefix. An unbalanced pair corrupts
            // the enclosing message.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(tmp_leader_info, writer);
            // This call resolves by overload to the ItemInfo writer. It must only write the inner
            // fields, because the header and length bracket are already handled here.
            Write(tmp_leader_info, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        int tmp_dungeon_id = obj.dungeon_id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp_dungeon_id, writer);
        int tmp_remain_time = obj.remain_time;
        // remain_time is an int32 varint. A negative value such as -1 is sign-extended under
        // protobuf's int32 encoding and costs ten bytes after the header, while small non-negative
        // values take one byte.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp_remain_time, writer);
        bool tmp_join_flag = obj.join_flag;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteBoolean(tmp_join_flag, writer);
        // Writes out any unknown fields that an earlier Read stored on obj. They go after the
        // known fields, so a SecretDungeonInfo that passes through this program keeps fields it
        // does not itself understand.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Decodes a SecretDungeonInfo, merging into obj when one is supplied. Scalar fields overwrite.
    /// Field 3 is read as a nested ItemInfo block bounded by its length prefix.
    /// </summary>
    private static global::noblesse.Common.SecretDungeonInfo Read(global::noblesse.Common.SecretDungeonInfo obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            switch(field) {
                default:
                    if(obj == null) { global::noblesse.Common.SecretDungeonInfo tmp = new global::noblesse.Common.SecretDungeonInfo(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    reader.AppendExtensionData(obj);
                    break;
                case 1:
                    if(obj == null) { global::noblesse.Common.SecretDungeonInfo tmp = new global::noblesse.Common.SecretDungeonInfo(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    int tmp_user_id = reader.ReadInt32();
                    obj.user_id = tmp_user_id;
                    break;
                case 2:
                    if(obj == null) { global::noblesse.Common.SecretDungeonInfo tmp = new global::noblesse.Common.SecretDungeonInfo(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    string tmp_nick_name = reader.ReadString();
                    if(tmp_nick_name != null) obj.nick_name = tmp_nick_name;
                    break;
                case 3:
                    if(obj == null) { global::noblesse.Common.SecretDungeonInfo tmp = new global::noblesse.Common.SecretDungeonInfo(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    // The current leader_info is passed to the nested Read rather than null, so
                    // the ItemInfo reader receives the existing instance to fill. When field 3
                    // occurs twice, the second block is handed the object produced by the first.
                    global::noblesse.Common.ItemInfo tmp_leader_info = obj.leader_info;
                    // StartSubItem consumes the length prefix and bounds the reader to that block,
                    // so the nested Read's header loop stops at the block's end instead of running
                    // into the outer message. EndSubItem with the same token returns the reader to
                    // the outer message.
                    var tmpsub_leader_info = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    tmp_leader_info = Read(tmp_leader_info, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(tmpsub_leader_info, reader);
                    // The result is stored back only when non-null, so a null return cannot clear
                    // an existing leader_info.
                    if(tmp_leader_info != null) obj.leader_info = tmp_leader_info;
                    break;
                case 4:
                    if(obj == null) { global::noblesse.Common.SecretDungeonInfo tmp = new global::noblesse.Common.SecretDungeonInfo(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    int tmp_dungeon_id = reader.ReadInt32();
                    obj.dungeon_id = tmp_dungeon_id;
                    break;
                case 5:
                    if(obj == null) { global::noblesse.Common.SecretDungeonInfo tmp = new global::noblesse.Common.SecretDungeonInfo(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    int tmp_remain_time = reader.ReadInt32();
                    obj.remain_time = tmp_remain_time;
                    break;
                case 6:
                    if(obj == null) { global::noblesse.Common.SecretDungeonInfo tmp = new global::noblesse.Common.SecretDungeonInfo(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    bool tmp_join_flag = reader.ReadBoolean();
                    obj.join_flag = tmp_join_flag;
                    break;
            }
        }
        if(obj == null) { global::noblesse.Common.SecretDungeonInfo tmp = new global::noblesse.Common.SecretDungeonInfo(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
        return obj;
    }
    /// <summary>
    /// Writes StageInfo's three int32 fields unconditionally. For example, stage_id 5, star_cnt 3
    /// and group_id 0 give the bytes 08 05 10 03 18 00. Each header byte is the field number
    /// shifted left three bits with wire type 0. A zero value still costs two bytes here, because
    /// no default is skipped.
    /// </summary>
    private static void Write(global::noblesse.Common.StageInfo obj, global::ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(global::noblesse.Common.StageInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Common.StageInfo), obj.GetType());
        int tmp_stage_id = obj.stage_id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp_stage_id, writer);
        int tmp_star_cnt = obj.star_cnt;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp_star_cnt, writer);
        int tmp_group_id = obj.group_id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp_group_id, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Decodes StageInfo. All three known fields are plain int32 assignments, so the last
    /// occurrence of each number wins. Numbers other than 1 to 3 are kept as extension data on the
    /// instance.
    /// </summary>
    private static global::noblesse.Common.StageInfo Read(global::noblesse.Common.StageInfo obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            switch(field) {
                default:
                    if(obj == null) { global::noblesse.Common.StageInfo tmp = new global::noblesse.Common.StageInfo(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    reader.AppendExtensionData(obj);
                    break;
                case 1:
                    if(obj == null) { global::noblesse.Common.StageInfo tmp = new global::noblesse.Common.StageInfo(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    int tmp_stage_id = reader.ReadInt32();
                    obj.stage_id = tmp_stage_id;
                    break;
                case 2:
                    if(obj == null) { global::noblesse.Common.StageInfo tmp = new global::noblesse.Common.StageInfo(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    int tmp_star_cnt = reader.ReadInt32();
                    obj.star_cnt = tmp_star_cnt;
                    break;
                case 3:
                    if(obj == null) { global::noblesse.Common.StageInfo tmp = new global::noblesse.Common.StageInfo(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    int tmp_group_id = reader.ReadInt32();
                    obj.group_id = tmp_group_id;
                    break;
            }
        }
        if(obj == null) { global::noblesse.Common.StageInfo tmp = new global::noblesse.Common.StageInfo(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
        return obj;
    }
    /// <summary>
    /// Encodes TeamInfo. reader_uid is always written as field 1. Each hero_info entry is then
    /// written as its own field-2 length-delimited block, in list order. A null list and an empty
    /// list both produce no field-2 bytes, so a reader cannot tell them apart.
    /// </summary>
    private static void Write(global::noblesse.Common.TeamInfo obj, global::ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(global::noblesse.Common.TeamInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Common.TeamInfo), obj.GetType());
        int tmp_reader_uid = obj.reader_uid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp_reader_uid, writer);
        global::System.Collections.Generic.List<global::noblesse.Common.ItemInfo> tmp_hero_info = obj.hero_info;
        if(tmp_hero_info != null) {
            foreach(global::noblesse.Common.ItemInfo item in tmp_hero_info) {
                // The header is written again for every entry, because a repeated message field
                // has no packed form. Three heroes mean three separate field-2 headers, each
                // followed by its own length prefix.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                // Each entry gets its own token. Nesting StartSubItem calls without closing them
                // in reverse order would mismatch the length prefixes.
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Decodes TeamInfo. Field 1 overwrites reader_uid. Field 2 gathers a run of consecutive
    /// ItemInfo blocks in one pass through the inner loop below.
    /// </summary>
    private static global::noblesse.Common.TeamInfo Read(global::noblesse.Common.TeamInfo obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            switch(field) {
                default:
                    if(obj == null) { global::noblesse.Common.TeamInfo tmp = new global::noblesse.Common.TeamInfo(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    reader.AppendExtensionData(obj);
                    break;
                case 1:
                    if(obj == null) { global::noblesse.Common.TeamInfo tmp = new global::noblesse.Common.TeamInfo(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    int tmp_reader_uid = reader.ReadInt32();
                    obj.reader_uid = tmp_reader_uid;
                    break;
                case 2:
                    if(obj == null) { global::noblesse.Common.TeamInfo tmp = new global::noblesse.Common.TeamInfo(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    // Entries are appended to the list taken from obj. A fresh list is used when
                    // that reference is null, and nothing here clears earlier entries before
                    // appending.
                    global::System.Collections.Generic.List<global::noblesse.Common.ItemInfo> tmp_hero_info = obj.hero_info;
                    if(tmp_hero_info == null) tmp_hero_info = new global::System.Collections.Generic.List<global::noblesse.Common.ItemInfo>();
                    // The outer loop has already consumed the first field-2 header, so its number
                    // is remembered here as the one to keep matching.
                    int expected_hero_info = reader.FieldNumber;
                    // The do-while runs at least once for the header already read.
                    // TryReadFieldHeader consumes the next header only if it is field 2 again,
                    // otherwise it leaves it for the outer loop. For example, headers 2, 2, 2, 1
                    // add three entries and then hand field 1 to the switch.
                    do {
                        global::ProtoBuf.SubItemToken tok_hero_info = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Passing default(ItemInfo), which is null for a class, makes every entry
                        // a new object instead of merging into a previous one.
                        tmp_hero_info.Add(Read(default(global::noblesse.Common.ItemInfo), reader));
                        global::ProtoBuf.ProtoReader.EndSubItem(tok_hero_info, reader);
                    } while (reader.TryReadFieldHeader(expected_hero_info));
                    break;
            }
        }
        if(obj == null) { global::noblesse.Common.TeamInfo tmp = new global::noblesse.Common.TeamInfo(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
        return obj;
    }
    /// <summary>
    /// Encodes TicketInfo's three int32 fields in order 1, 2, 3. All are written even when zero,
    /// then any stored extension data follows.
    /// </summary>
    private static void Write(global::noblesse.Common.TicketInfo obj, global::ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(global::noblesse.Common.TicketInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Common.TicketInfo), obj.GetType());
        int tmp_ticket_type = obj.ticket_type;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp_ticket_type, writer);
        int tmp_ticket_cnt = obj.ticket_cnt;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp_ticket_cnt, writer);
        int tmp_ticket_time = obj.ticket_time;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp_ticket_time, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Decodes TicketInfo. Each known field is a direct int32 assignment, and unknown numbers are
    /// preserved as extension data.
    /// </summary>
    private static global::noblesse.Common.TicketInfo Read(global::noblesse.Common.TicketInfo obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            switch(field) {
                default:
                    if(obj == null) { global::noblesse.Common.TicketInfo tmp = new global::noblesse.Common.TicketInfo(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    reader.AppendExtensionData(obj);
                    break;
                case 1:
                    if(obj == null) { global::noblesse.Common.TicketInfo tmp = new global::noblesse.Common.TicketInfo(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    int tmp_ticket_type = reader.ReadInt32();
                    obj.ticket_type = tmp_ticket_type;
                    break;
                case 2:
                    if(obj == null) { global::noblesse.Common.TicketInfo tmp = new global::noblesse.Common.TicketInfo(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    int tmp_ticket_cnt = reader.ReadInt32();
                    obj.ticket_cnt = tmp_ticket_cnt;
                    break;
                case 3:
                    if(obj == null) { global::noblesse.Common.TicketInfo tmp = new global::noblesse.Common.TicketInfo(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    int tmp_ticket_time = reader.ReadInt32();
                    obj.ticket_time = tmp_ticket_time;
                    break;
            }
        }
        if(obj == null) { global::noblesse.Common.TicketInfo tmp = new global::noblesse.Common.TicketInfo(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
        return obj;
    }
    /// <summary>
    /// Encodes UseGoods as two int32 fields, goods_id then goods_value. Both are written
    /// unconditionally. For example, goods_id 1 and goods_value 0 become 08 01 10 00.
    /// </summary>
    private static void Write(global::noblesse.Common.UseGoods obj, global::ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(global::noblesse.Common.UseGoods)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Common.UseGoods), obj.GetType());
        int tmp_goods_id = obj.goods_id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp_goods_id, writer);
        int tmp_goods_value = obj.goods_value;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp_goods_value, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Decodes UseGoods. A stream that carries only field 2 leaves goods_id at the value set when
    /// the object was constructed, or at the caller's value when merging.
    /// </summary>
    private static global::noblesse.Common.UseGoods Read(global::noblesse.Common.UseGoods obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            switch(field) {
                default:
                    if(obj == null) { global::noblesse.Common.UseGoods tmp = new global::noblesse.Common.UseGoods(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    reader.AppendExtensionData(obj);
                    break;
                case 1:
                    if(obj == null) { global::noblesse.Common.UseGoods tmp = new global::noblesse.Common.UseGoods(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    int tmp_goods_id = reader.ReadInt32();
                    obj.goods_id = tmp_goods_id;
                    break;
                case 2:
                    if(obj == null) { global::noblesse.Common.UseGoods tmp = new global::noblesse.Common.UseGoods(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    int tmp_goods_value = reader.ReadInt32();
                    obj.goods_value = tmp_goods_value;
                    break;
            }
        }
        if(obj == null) { global::noblesse.Common.UseGoods tmp = new global::noblesse.Common.UseGoods(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
        return obj;
    }
    /// <summary>
    /// Encodes WaveInfo's wave_score (1) and wave_stage (2) as int32 varints, both always present.
    /// A negative score takes ten bytes under int32 encoding.
    /// </summary>
    private static void Write(global::noblesse.Common.WaveInfo obj, global::ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(global::noblesse.Common.WaveInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Common.WaveInfo), obj.GetType());
        int tmp_wave_score = obj.wave_score;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp_wave_score, writer);
        int tmp_wave_stage = obj.wave_stage;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp_wave_stage, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Decodes WaveInfo with the same last-value-wins assignment for both known fields.
    /// </summary>
    private static global::noblesse.Common.WaveInfo Read(global::noblesse.Common.WaveInfo obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            switch(field) {
                default:
                    if(obj == null) { global::noblesse.Common.WaveInfo tmp = new global::noblesse.Common.WaveInfo(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    reader.AppendExtensionData(obj);
                    break;
                case 1:
                    if(obj == null) { global::noblesse.Common.WaveInfo tmp = new global::noblesse.Common.WaveInfo(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    int tmp_wave_score = reader.ReadInt32();
                    obj.wave_score = tmp_wave_score;
                    break;
                case 2:
                    if(obj == null) { global::noblesse.Common.WaveInfo tmp = new global::noblesse.Common.WaveInfo(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    int tmp_wave_stage = reader.ReadInt32();
                    obj.wave_stage = tmp_wave_stage;
                    break;
            }
        }
        if(obj == null) { global::noblesse.Common.WaveInfo tmp = new global::noblesse.Common.WaveInfo(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
        return obj;
    }
    /// <summary>
    /// Define has no serialized fields of its own. After the exact-type check, the only output is
    /// whatever extension data an earlier Read left on obj.
    /// </summary>
    private static void Write(global::noblesse.Define obj, global::ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(global::noblesse.Define)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Define), obj.GetType());
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// With no known field numbers, every field in the stream goes to the default branch and is
    /// kept as extension data. The final step still returns a non-null Define for an empty message.
    /// </summary>
    private static global::noblesse.Define Read(global::noblesse.Define obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            switch(field) {
                default:
                    if(obj == null) { global::noblesse.Define tmp = new global::noblesse.Define(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if(obj == null) { global::noblesse.Define tmp = new global::noblesse.Define(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
        return obj;
    }
    /// <summary>
    /// Writes an AccountType as a one-field wrapper: a field-1 varint header followed by the mapped
    /// number. The wire number comes from this explicit table, not from a cast of the enum value.
    /// For example, GOOGLE becomes 08 03. Any value that is not one of the five listed members goes
    /// to ThrowEnumException.
    /// </summary>
    private static void Write(global::noblesse.Define.AccountType value, global::ProtoBuf.ProtoWriter writer) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (value)
        {
            case global::noblesse.Define.AccountType.NONE: global::ProtoBuf.ProtoWriter.WriteInt32(0, writer); break;
            case global::noblesse.Define.AccountType.GUEST: global::ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
            case global::noblesse.Define.AccountType.FACEBOOK: global::ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
            case global::noblesse.Define.AccountType.GOOGLE: global::ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
            case global::noblesse.Define.AccountType.RENLAREN: global::ProtoBuf.ProtoWriter.WriteInt32(4, writer); break;
            default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
        }
    }
    /// <summary>
    /// Reads an AccountType number back into a member. Unlike the matching Write, this does not
    /// read a field header, so the caller must already have consumed the field-1 header before
    /// calling. The incoming value is only returned after ThrowEnumException, which keeps every
    /// code path returning.
    /// </summary>
    private static global::noblesse.Define.AccountType Read(global::noblesse.Define.AccountType value, global::ProtoBuf.ProtoReader reader) {
        // The number is read as int32, so a wire value of 5 or a negative value finds no case and
        // goes to the default branch.
        int enumValue; switch(enumValue = reader.ReadInt32()) {
            case 0: return global::noblesse.Define.AccountType.NONE;
            case 1: return global::noblesse.Define.AccountType.GUEST;
            case 2: return global::noblesse.Define.AccountType.FACEBOOK;
            case 3: return global::noblesse.Define.AccountType.GOOGLE;
            case 4: return global::noblesse.Define.AccountType.RENLAREN;
            default: reader.ThrowEnumException(typeof(global::noblesse.Define.AccountType), enumValue); return value;
        }
    }
    /// <summary>
    /// Writes AttendType as field 1 using the table Common 0, Tab 1, Event 2. Any other value is
    /// reported through ThrowEnumException rather than written.
    /// </summary>
    private static void Write(global::noblesse.Define.AttendType value, global::ProtoBuf.ProtoWriter writer) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (value)
        {
            case global::noblesse.Define.AttendType.Common: global::ProtoBuf.ProtoWriter.WriteInt32(0, writer); break;
            case global::noblesse.Define.AttendType.Tab: global::ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
            case global::noblesse.Define.AttendType.Event: global::ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
            default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
        }
    }
    /// <summary>
    /// Maps wire numbers 0 to 2 back to AttendType members. The field header must already have been
    /// read by the caller, and any other number goes to ThrowEnumException.
    /// </summary>
    private static global::noblesse.Define.AttendType Read(global::noblesse.Define.AttendType value, global::ProtoBuf.ProtoReader reader) {
        int enumValue; switch(enumValue = reader.ReadInt32()) {
            case 0: return global::noblesse.Define.AttendType.Common;
            case 1: return global::noblesse.Define.AttendType.Tab;
            case 2: return global::noblesse.Define.AttendType.Event;
            default: reader.ThrowEnumException(typeof(global::noblesse.Define.AttendType), enumValue); return value;
        }
    }
    /// <summary>
    /// Writes DungeonMode as field 1. The numbering has gaps: STORY through GUILD_RAID use 1 to 8,
    /// GUILD_PVP_MATCH 10, WARFARE 11, INTIMACY_RAID 15 and ARENA 17. For example, INTIMACY_RAID
    /// writes 08 0F. No member maps to 0.
    /// </summary>
    private static void Write(global::noblesse.Define.DungeonMode value, global::ProtoBuf.ProtoWriter writer) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (value)
        {
            case global::noblesse.Define.DungeonMode.STORY: global::ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
            case global::noblesse.Define.DungeonMode.DAILY: global::ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
            case global::noblesse.Define.DungeonMode.TOWER: global::ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
            case global::noblesse.Define.DungeonMode.WAVE: global::ProtoBuf.ProtoWriter.WriteInt32(4, writer); break;
            case global::noblesse.Define.DungeonMode.PVP: global::ProtoBuf.ProtoWriter.WriteInt32(5, writer); break;
            case global::noblesse.Define.DungeonMode.SECRET: global::ProtoBuf.ProtoWriter.WriteInt32(6, writer); break;
            case global::noblesse.Define.DungeonMode.CHAOS: global::ProtoBuf.ProtoWriter.WriteInt32(7, writer); break;
            case global::noblesse.Define.DungeonMode.GUILD_RAID: global::ProtoBuf.ProtoWriter.WriteInt32(8, writer); break;
            case global::noblesse.Define.DungeonMode.GUILD_PVP_MATCH: global::ProtoBuf.ProtoWriter.WriteInt32(10, writer); break;
            case global::noblesse.Define.DungeonMode.WARFARE: global::ProtoBuf.ProtoWriter.WriteInt32(11, writer); break;
            case global::noblesse.Define.DungeonMode.INTIMACY_RAID: global::ProtoBuf.ProtoWriter.WriteInt32(15, writer); break;
            case global::noblesse.Define.DungeonMode.ARENA: global::ProtoBuf.ProtoWriter.WriteInt32(17, writer); break;
            default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
        }
    }
    /// <summary>
    /// Reverses the DungeonMode table. Numbers outside it, such as 0, 9, 12, 13, 14 or 16, go to
    /// the default branch and ThrowEnumException, so a stream carrying 9 is not turned into any
    /// member.
    /// </summary>
    private static global::noblesse.Define.DungeonMode Read(global::noblesse.Define.DungeonMode value, global::ProtoBuf.ProtoReader reader) {
        int enumValue; switch(enumValue = reader.ReadInt32()) {
            case 1: return global::noblesse.Define.DungeonMode.STORY;
            case 2: return global::noblesse.Define.DungeonMode.DAILY;
            case 3: return global::noblesse.Define.DungeonMode.TOWER;
            case 4: return global::noblesse.Define.DungeonMode.WAVE;
            case 5: return global::noblesse.Define.DungeonMode.PVP;
            case 6: return global::noblesse.Define.DungeonMode.SECRET;
            case 7: return global::noblesse.Define.DungeonMode.CHAOS;
            case 8: return global::noblesse.Define.DungeonMode.GUILD_RAID;
            case 10: return global::noblesse.Define.DungeonMode.GUILD_PVP_MATCH;
            case 11: return global::noblesse.Define.DungeonMode.WARFARE;
            case 15: return global::noblesse.Define.DungeonMode.INTIMACY_RAID;
            case 17: return global::noblesse.Define.DungeonMode.ARENA;
            default: reader.ThrowEnumException(typeof(global::noblesse.Define.DungeonMode), enumValue); return value;
        }
    }
    private static void Write(global::noblesse.Define.EventQuestType value, global::ProtoBuf.ProtoWriter writer) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (value)
        {
            default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
        }
    }
    private static global::noblesse.Define.EventQuestType Read(global::noblesse.Define.EventQuestType value, global::ProtoBuf.ProtoReader reader) {
        int enumValue; switch(enumValue = reader.ReadInt32()) {
            default: reader.ThrowEnumException(typeof(global::noblesse.Define.EventQuestType), enumValue); return value;
        }
    }
    /// <summary>
    /// Writes a FriendCommand enum value as field 1 using request 0, accept 1, reject 2,
    /// request_del 3 and cancel_request 4. The Request.FriendCommand writer below repeats this same
    /// table inline, so the two must be changed together to stay compatible.
    /// </summary>
    private static void Write(global::noblesse.Define.FriendCommand value, global::ProtoBuf.ProtoWriter writer) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (value)
        {
            case global::noblesse.Define.FriendCommand.request: global::ProtoBuf.ProtoWriter.WriteInt32(0, writer); break;
            case global::noblesse.Define.FriendCommand.accept: global::ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
            case global::noblesse.Define.FriendCommand.reject: global::ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
            case global::noblesse.Define.FriendCommand.request_del: global::ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
            case global::noblesse.Define.FriendCommand.cancel_request: global::ProtoBuf.ProtoWriter.WriteInt32(4, writer); break;
            default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
        }
    }
    /// <summary>
    /// Maps FriendCommand wire numbers 0 to 4 back to members. The caller has already read the
    /// field header, and any other number is passed to ThrowEnumException.
    /// </summary>
    private static global::noblesse.Define.FriendCommand Read(global::noblesse.Define.FriendCommand value, global::ProtoBuf.ProtoReader reader) {
        int enumValue; switch(enumValue = reader.ReadInt32()) {
            case 0: return global::noblesse.Define.FriendCommand.request;
            case 1: return global::noblesse.Define.FriendCommand.accept;
            case 2: return global::noblesse.Define.FriendCommand.reject;
            case 3: return global::noblesse.Define.FriendCommand.request_del;
            case 4: return global::noblesse.Define.FriendCommand.cancel_request;
            default: reader.ThrowEnumException(typeof(global::noblesse.Define.FriendCommand), enumValue); return value;
        }
    }
    /// <summary>
    /// Writes GetFriendType as field 1: NormalList 0, PureList 1, BlackList 2, FoF 3.
    /// GetFriendList's writer below uses an identical inline copy of this table.
    /// </summary>
    private static void Write(global::noblesse.Define.GetFriendType value, global::ProtoBuf.ProtoWriter writer) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (value)
        {
            case global::noblesse.Define.GetFriendType.NormalList: global::ProtoBuf.ProtoWriter.WriteInt32(0, writer); break;
            case global::noblesse.Define.GetFriendType.PureList: global::ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
            case global::noblesse.Define.GetFriendType.BlackList: global::ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
            case global::noblesse.Define.GetFriendType.FoF: global::ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
            default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
        }
    }
    /// <summary>
    /// Maps GetFriendType numbers 0 to 3 back to members. Any other number goes to
    /// ThrowEnumException.
    /// </summary>
    private static global::noblesse.Define.GetFriendType Read(global::noblesse.Define.GetFriendType value, global::ProtoBuf.ProtoReader reader) {
        int enumValue; switch(enumValue = reader.ReadInt32()) {
            case 0: return global::noblesse.Define.GetFriendType.NormalList;
            case 1: return global::noblesse.Define.GetFriendType.PureList;
            case 2: return global::noblesse.Define.GetFriendType.BlackList;
            case 3: return global::noblesse.Define.GetFriendType.FoF;
            default: reader.ThrowEnumException(typeof(global::noblesse.Define.GetFriendType), enumValue); return value;
        }
    }
    /// <summary>
    /// Writes GetPostType as field 1: REGULAR 0, SOCIAL_POINT 1, ACTIVE_POINT 2, GOODS_POINT 3. The
    /// same mapping is inlined in GetPostItem's writer.
    /// </summary>
    private static void Write(global::noblesse.Define.GetPostType value, global::ProtoBuf.ProtoWriter writer) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (value)
        {
            case global::noblesse.Define.GetPostType.REGULAR: global::ProtoBuf.ProtoWriter.WriteInt32(0, writer); break;
            case global::noblesse.Define.GetPostType.SOCIAL_POINT: global::ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
            case global::noblesse.Define.GetPostType.ACTIVE_POINT: global::ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
            case global::noblesse.Define.GetPostType.GOODS_POINT: global::ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
            default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
        }
    }
    /// <summary>
    /// Maps GetPostType numbers 0 to 3 back to members. Any other number goes to
    /// ThrowEnumException.
    /// </summary>
    private static global::noblesse.Define.GetPostType Read(global::noblesse.Define.GetPostType value, global::ProtoBuf.ProtoReader reader) {
        int enumValue; switch(enumValue = reader.ReadInt32()) {
            case 0: return global::noblesse.Define.GetPostType.REGULAR;
            case 1: return global::noblesse.Define.GetPostType.SOCIAL_POINT;
            case 2: return global::noblesse.Define.GetPostType.ACTIVE_POINT;
            case 3: return global::noblesse.Define.GetPostType.GOODS_POINT;
            default: reader.ThrowEnumException(typeof(global::noblesse.Define.GetPostType), enumValue); return value;
        }
    }
    private static void Write(global::noblesse.Define.GuildBattleCombatResult value, global::ProtoBuf.ProtoWriter writer) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (value)
        {
            default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
        }
    }
    private static global::noblesse.Define.GuildBattleCombatResult Read(global::noblesse.Define.GuildBattleCombatResult value, global::ProtoBuf.ProtoReader reader) {
        int enumValue; switch(enumValue = reader.ReadInt32()) {
            default: reader.ThrowEnumException(typeof(global::noblesse.Define.GuildBattleCombatResult), enumValue); return value;
        }
    }
    private static void Write(global::noblesse.Define.GuildGrade value, global::ProtoBuf.ProtoWriter writer) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (value)
        {
            default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
        }
    }
    private static global::noblesse.Define.GuildGrade Read(global::noblesse.Define.GuildGrade value, global::ProtoBuf.ProtoReader reader) {
        int enumValue; switch(enumValue = reader.ReadInt32()) {
            default: reader.ThrowEnumException(typeof(global::noblesse.Define.GuildGrade), enumValue); return value;
        }
    }
    private static void Write(global::noblesse.Define.GuildNewsType value, global::ProtoBuf.ProtoWriter writer) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (value)
        {
            default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
        }
    }
    private static global::noblesse.Define.GuildNewsType Read(global::noblesse.Define.GuildNewsType value, global::ProtoBuf.ProtoReader reader) {
        int enumValue; switch(enumValue = reader.ReadInt32()) {
            default: reader.ThrowEnumException(typeof(global::noblesse.Define.GuildNewsType), enumValue); return value;
        }
    }
    /// <summary>
    /// Writes HallOfFameType as field 1 with numbers 1 to 5, from HALL_RATE through HALL_GUILD. No
    /// member is written as 0.
    /// </summary>
    private static void Write(global::noblesse.Define.HallOfFameType value, global::ProtoBuf.ProtoWriter writer) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (value)
        {
            case global::noblesse.Define.HallOfFameType.HALL_RATE: global::ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
            case global::noblesse.Define.HallOfFameType.HALL_KILL: global::ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
            case global::noblesse.Define.HallOfFameType.HALL_DAMAGE: global::ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
            case global::noblesse.Define.HallOfFameType.HALL_PVP: global::ProtoBuf.ProtoWriter.WriteInt32(4, writer); break;
            case global::noblesse.Define.HallOfFameType.HALL_GUILD: global::ProtoBuf.ProtoWriter.WriteInt32(5, writer); break;
            default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
        }
    }
    /// <summary>
    /// Maps HallOfFameType numbers 1 to 5 back to members. A wire value of 0 has no case here and
    /// goes to ThrowEnumException like any other unmapped number.
    /// </summary>
    private static global::noblesse.Define.HallOfFameType Read(global::noblesse.Define.HallOfFameType value, global::ProtoBuf.ProtoReader reader) {
        int enumValue; switch(enumValue = reader.ReadInt32()) {
            case 1: return global::noblesse.Define.HallOfFameType.HALL_RATE;
            case 2: return global::noblesse.Define.HallOfFameType.HALL_KILL;
            case 3: return global::noblesse.Define.HallOfFameType.HALL_DAMAGE;
            case 4: return global::noblesse.Define.HallOfFameType.HALL_PVP;
            case 5: return global::noblesse.Define.HallOfFameType.HALL_GUILD;
            default: reader.ThrowEnumException(typeof(global::noblesse.Define.HallOfFameType), enumValue); return value;
        }
    }
    /// <summary>
    /// Writes OptionChangeType as field 1. None maps to 0, and first through eighth map to 1 to 8
    /// in order. For example, fifth writes 08 05.
    /// </summary>
    private static void Write(global::noblesse.Define.OptionChangeType value, global::ProtoBuf.ProtoWriter writer) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (value)
        {
            case global::noblesse.Define.OptionChangeType.None: global::ProtoBuf.ProtoWriter.WriteInt32(0, writer); break;
            case global::noblesse.Define.OptionChangeType.first: global::ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
            case global::noblesse.Define.OptionChangeType.second: global::ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
            case global::noblesse.Define.OptionChangeType.third: global::ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
            case global::noblesse.Define.OptionChangeType.forth: global::ProtoBuf.ProtoWriter.WriteInt32(4, writer); break;
            case global::noblesse.Define.OptionChangeType.fifth: global::ProtoBuf.ProtoWriter.WriteInt32(5, writer); break;
            case global::noblesse.Define.OptionChangeType.sixth: global::ProtoBuf.ProtoWriter.WriteInt32(6, writer); break;
            case global::noblesse.Define.OptionChangeType.seventh: global::ProtoBuf.ProtoWriter.WriteInt32(7, writer); break;
            case global::noblesse.Define.OptionChangeType.eighth: global::ProtoBuf.ProtoWriter.WriteInt32(8, writer); break;
            default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
        }
    }
    /// <summary>
    /// Maps OptionChangeType numbers 0 to 8 back to members. A value of 9 or above, or a negative
    /// value, goes to ThrowEnumException.
    /// </summary>
    private static global::noblesse.Define.OptionChangeType Read(global::noblesse.Define.OptionChangeType value, global::ProtoBuf.ProtoReader reader) {
        int enumValue; switch(enumValue = reader.ReadInt32()) {
            case 0: return global::noblesse.Define.OptionChangeType.None;
            case 1: return global::noblesse.Define.OptionChangeType.first;
            case 2: return global::noblesse.Define.OptionChangeType.second;
            case 3: return global::noblesse.Define.OptionChangeType.third;
            case 4: return global::noblesse.Define.OptionChangeType.forth;
            case 5: return global::noblesse.Define.OptionChangeType.fifth;
            case 6: return global::noblesse.Define.OptionChangeType.sixth;
            case 7: return global::noblesse.Define.OptionChangeType.seventh;
            case 8: return global::noblesse.Define.OptionChangeType.eighth;
            default: reader.ThrowEnumException(typeof(global::noblesse.Define.OptionChangeType), enumValue); return value;
        }
    }
    /// <summary>
    /// Writes PowerWarfareType as field 1: NONE 0, NOBLESS 1, WEREWOLF 2, UNION 3. Any other value
    /// goes to ThrowEnumException.
    /// </summary>
    private static void Write(global::noblesse.Define.PowerWarfareType value, global::ProtoBuf.ProtoWriter writer) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (value)
        {
            case global::noblesse.Define.PowerWarfareType.NONE: global::ProtoBuf.ProtoWriter.WriteInt32(0, writer); break;
            case global::noblesse.Define.PowerWarfareType.NOBLESS: global::ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
            case global::noblesse.Define.PowerWarfareType.WEREWOLF: global::ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
            case global::noblesse.Define.PowerWarfareType.UNION: global::ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
            default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
        }
    }
    /// <summary>
    /// Maps PowerWarfareType numbers 0 to 3 back to members. The caller must already have consumed
    /// the field header.
    /// </summary>
    private static global::noblesse.Define.PowerWarfareType Read(global::noblesse.Define.PowerWarfareType value, global::ProtoBuf.ProtoReader reader) {
        int enumValue; switch(enumValue = reader.ReadInt32()) {
            case 0: return global::noblesse.Define.PowerWarfareType.NONE;
            case 1: return global::noblesse.Define.PowerWarfareType.NOBLESS;
            case 2: return global::noblesse.Define.PowerWarfareType.WEREWOLF;
            case 3: return global::noblesse.Define.PowerWarfareType.UNION;
            default: reader.ThrowEnumException(typeof(global::noblesse.Define.PowerWarfareType), enumValue); return value;
        }
    }
    /// <summary>
    /// Writes PvpListType as field 1: PVP_A 1, PVP_B 2, FRIEND 3. No member maps to 0. GetPvpList's
    /// writer below repeats this table inline.
    /// </summary>
    private static void Write(global::noblesse.Define.PvpListType value, global::ProtoBuf.ProtoWriter writer) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (value)
        {
            case global::noblesse.Define.PvpListType.PVP_A: global::ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
            case global::noblesse.Define.PvpListType.PVP_B: global::ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
            case global::noblesse.Define.PvpListType.FRIEND: global::ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
            default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
        }
    }
    /// <summary>
    /// Maps PvpListType numbers 1 to 3 back to members. A wire value of 0 reaches
    /// ThrowEnumException.
    /// </summary>
    private static global::noblesse.Define.PvpListType Read(global::noblesse.Define.PvpListType value, global::ProtoBuf.ProtoReader reader) {
        int enumValue; switch(enumValue = reader.ReadInt32()) {
            case 1: return global::noblesse.Define.PvpListType.PVP_A;
            case 2: return global::noblesse.Define.PvpListType.PVP_B;
            case 3: return global::noblesse.Define.PvpListType.FRIEND;
            default: reader.ThrowEnumException(typeof(global::noblesse.Define.PvpListType), enumValue); return value;
        }
    }
    /// <summary>
    /// Writes TeamSettingType as field 1: DUNGEON 0, STORY 1, PVP 2, WORLD_BOSS 3, ARENA_OFFENCE 4.
    /// </summary>
    private static void Write(global::noblesse.Define.TeamSettingType value, global::ProtoBuf.ProtoWriter writer) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (value)
        {
            case global::noblesse.Define.TeamSettingType.DUNGEON: global::ProtoBuf.ProtoWriter.WriteInt32(0, writer); break;
            case global::noblesse.Define.TeamSettingType.STORY: global::ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
            case global::noblesse.Define.TeamSettingType.PVP: global::ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
            case global::noblesse.Define.TeamSettingType.WORLD_BOSS: global::ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
            case global::noblesse.Define.TeamSettingType.ARENA_OFFENCE: global::ProtoBuf.ProtoWriter.WriteInt32(4, writer); break;
            default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
        }
    }
    /// <summary>
    /// Maps TeamSettingType numbers 0 to 4 back to members. Any other number goes to
    /// ThrowEnumException.
    /// </summary>
    private static global::noblesse.Define.TeamSettingType Read(global::noblesse.Define.TeamSettingType value, global::ProtoBuf.ProtoReader reader) {
        int enumValue; switch(enumValue = reader.ReadInt32()) {
            case 0: return global::noblesse.Define.TeamSettingType.DUNGEON;
            case 1: return global::noblesse.Define.TeamSettingType.STORY;
            case 2: return global::noblesse.Define.TeamSettingType.PVP;
            case 3: return global::noblesse.Define.TeamSettingType.WORLD_BOSS;
            case 4: return global::noblesse.Define.TeamSettingType.ARENA_OFFENCE;
            default: reader.ThrowEnumException(typeof(global::noblesse.Define.TeamSettingType), enumValue); return value;
        }
    }
    /// <summary>
    /// Encodes FindGuildInfo. find_type is always written. guild_uid and guild_name are written
    /// only when they hold something. For example, find_type 2 with guild_uid 0 and an empty
    /// guild_name produces just 08 02 plus any extension data.
    /// </summary>
    private static void Write(global::noblesse.Request.FindGuildInfo obj, global::ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(global::noblesse.Request.FindGuildInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Request.FindGuildInfo), obj.GetType());
        int tmp_find_type = obj.find_type;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp_find_type, writer);
        int tmp_guild_uid = obj.guild_uid;
        // Zero is the skip value for guild_uid. A reader seeing no field 2 keeps whatever the
        // target object already held, so 0 is only restored if that is the constructor's value.
        if(tmp_guild_uid != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp_guild_uid, writer);
        }
        string tmp_guild_name = obj.guild_name;
        // Both null and "" are skipped for guild_name. This differs from GetProfileInfo's writer
        // below, which still writes an empty string.
        if(tmp_guild_name != null && tmp_guild_name != "") {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(tmp_guild_name, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Decodes FindGuildInfo. find_type and guild_uid overwrite when present. guild_name is
    /// assigned only when ReadString gives a non-null result.
    /// </summary>
    private static global::noblesse.Request.FindGuildInfo Read(global::noblesse.Request.FindGuildInfo obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            switch(field) {
                default:
                    if(obj == null) { global::noblesse.Request.FindGuildInfo tmp = new global::noblesse.Request.FindGuildInfo(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    reader.AppendExtensionData(obj);
                    break;
                case 1:
                    if(obj == null) { global::noblesse.Request.FindGuildInfo tmp = new global::noblesse.Request.FindGuildInfo(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    int tmp_find_type = reader.ReadInt32();
                    obj.find_type = tmp_find_type;
                    break;
                case 2:
                    if(obj == null) { global::noblesse.Request.FindGuildInfo tmp = new global::noblesse.Request.FindGuildInfo(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    int tmp_guild_uid = reader.ReadInt32();
                    obj.guild_uid = tmp_guild_uid;
                    break;
                case 3:
                    if(obj == null) { global::noblesse.Request.FindGuildInfo tmp = new global::noblesse.Request.FindGuildInfo(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    string tmp_guild_name = reader.ReadString();
                    if(tmp_guild_name != null) obj.guild_name = tmp_guild_name;
                    break;
            }
        }
        if(obj == null) { global::noblesse.Request.FindGuildInfo tmp = new global::noblesse.Request.FindGuildInfo(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
        return obj;
    }
    /// <summary>
    /// Encodes Request.FriendCommand. The command enum is mapped inline as field 1 with the same
    /// numbers as the standalone FriendCommand writer above, so a wire value means the same member
    /// in both places. target_uid follows as field 2 and is always written.
    /// </summary>
    private static void Write(global::noblesse.Request.FriendCommand obj, global::ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(global::noblesse.Request.FriendCommand)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Request.FriendCommand), obj.GetType());
        global::noblesse.Define.FriendCommand tmp_command = obj.command;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (tmp_command)
        {
            case global::noblesse.Define.FriendCommand.request: global::ProtoBuf.ProtoWriter.WriteInt32(0, writer); break;
            case global::noblesse.Define.FriendCommand.accept: global::ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
            case global::noblesse.Define.FriendCommand.reject: global::ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
            case global::noblesse.Define.FriendCommand.request_del: global::ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
            case global::noblesse.Define.FriendCommand.cancel_request: global::ProtoBuf.ProtoWriter.WriteInt32(4, writer); break;
            default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, tmp_command); break;
        }
        int tmp_target_uid = obj.target_uid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp_target_uid, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Decodes Request.FriendCommand. Field 1 goes through the inline enum table, and field 2 is a
    /// plain int32 overwrite.
    /// </summary>
    private static global::noblesse.Request.FriendCommand Read(global::noblesse.Request.FriendCommand obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            switch(field) {
                default:
                    if(obj == null) { global::noblesse.Request.FriendCommand tmp = new global::noblesse.Request.FriendCommand(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    reader.AppendExtensionData(obj);
                    break;
                case 1:
                    if(obj == null) { global::noblesse.Request.FriendCommand tmp = new global::noblesse.Request.FriendCommand(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    // tmp_command starts at the enum's default, but each path of the switch either
                    // assigns a mapped member or calls ThrowEnumException. For example, a wire
                    // value of 7 is not stored as a member.
                    global::noblesse.Define.FriendCommand tmp_command = default(global::noblesse.Define.FriendCommand);
                    int enumValue_command; switch(enumValue_command = reader.ReadInt32()) {
                        case 0: tmp_command = global::noblesse.Define.FriendCommand.request; break;
                        case 1: tmp_command = global::noblesse.Define.FriendCommand.accept; break;
                        case 2: tmp_command = global::noblesse.Define.FriendCommand.reject; break;
                        case 3: tmp_command = global::noblesse.Define.FriendCommand.request_del; break;
                        case 4: tmp_command = global::noblesse.Define.FriendCommand.cancel_request; break;
                        default: reader.ThrowEnumException(typeof(global::noblesse.Define.FriendCommand), enumValue_command); break;
                    }
                    obj.command = tmp_command;
                    break;
                case 2:
                    if(obj == null) { global::noblesse.Request.FriendCommand tmp = new global::noblesse.Request.FriendCommand(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    int tmp_target_uid = reader.ReadInt32();
                    obj.target_uid = tmp_target_uid;
                    break;
            }
        }
        if(obj == null) { global::noblesse.Request.FriendCommand tmp = new global::noblesse.Request.FriendCommand(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
        return obj;
    }
    /// <summary>
    /// Encodes FriendShipFight as a single always-present int32 field, target_uid, followed by any
    /// stored extension data.
    /// </summary>
    private static void Write(global::noblesse.Request.FriendShipFight obj, global::ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(global::noblesse.Request.FriendShipFight)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Request.FriendShipFight), obj.GetType());
        int tmp_target_uid = obj.target_uid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp_target_uid, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Decodes FriendShipFight. Only field 1 is known, and every other number is kept as extension
    /// data.
    /// </summary>
    private static global::noblesse.Request.FriendShipFight Read(global::noblesse.Request.FriendShipFight obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            switch(field) {
                default:
                    if(obj == null) { global::noblesse.Request.FriendShipFight tmp = new global::noblesse.Request.FriendShipFight(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    reader.AppendExtensionData(obj);
                    break;
                case 1:
                    if(obj == null) { global::noblesse.Request.FriendShipFight tmp = new global::noblesse.Request.FriendShipFight(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    int tmp_target_uid = reader.ReadInt32();
                    obj.target_uid = tmp_target_uid;
                    break;
            }
        }
        if(obj == null) { global::noblesse.Request.FriendShipFight tmp = new global::noblesse.Request.FriendShipFight(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
        return obj;
    }
    /// <summary>
    /// Encodes GetFriendList. Its single type field is mapped inline with the GetFriendType table,
    /// so, for example, BlackList writes 08 02.
    /// </summary>
    private static void Write(global::noblesse.Request.GetFriendList obj, global::ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(global::noblesse.Request.GetFriendList)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Request.GetFriendList), obj.GetType());
        global::noblesse.Define.GetFriendType tmp_type = obj.type;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (tmp_type)
        {
            case global::noblesse.Define.GetFriendType.NormalList: global::ProtoBuf.ProtoWriter.WriteInt32(0, writer); break;
            case global::noblesse.Define.GetFriendType.PureList: global::ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
            case global::noblesse.Define.GetFriendType.BlackList: global::ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
            case global::noblesse.Define.GetFriendType.FoF: global::ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
            default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, tmp_type); break;
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Decodes GetFriendList, turning field 1 into a GetFriendType through the inline table. A
    /// repeated field 1 keeps the last value.
    /// </summary>
    private static global::noblesse.Request.GetFriendList Read(global::noblesse.Request.GetFriendList obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            switch(field) {
                default:
                    if(obj == null) { global::noblesse.Request.GetFriendList tmp = new global::noblesse.Request.GetFriendList(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    reader.AppendExtensionData(obj);
                    break;
                case 1:
                    if(obj == null) { global::noblesse.Request.GetFriendList tmp = new global::noblesse.Request.GetFriendList(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    // Starting from the default and overwriting in each case means an unmapped
                    // number never becomes a stored member without first passing through
                    // ThrowEnumException.
                    global::noblesse.Define.GetFriendType tmp_type = default(global::noblesse.Define.GetFriendType);
                    int enumValue_type; switch(enumValue_type = reader.ReadInt32()) {
                        case 0: tmp_type = global::noblesse.Define.GetFriendType.NormalList; break;
                        case 1: tmp_type = global::noblesse.Define.GetFriendType.PureList; break;
                        case 2: tmp_type = global::noblesse.Define.GetFriendType.BlackList; break;
                        case 3: tmp_type = global::noblesse.Define.GetFriendType.FoF; break;
                        default: reader.ThrowEnumException(typeof(global::noblesse.Define.GetFriendType), enumValue_type); break;
                    }
                    obj.type = tmp_type;
                    break;
            }
        }
        if(obj == null) { global::noblesse.Request.GetFriendList tmp = new global::noblesse.Request.GetFriendList(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
        return obj;
    }
    /// <summary>
    /// Encodes GetInventory as one always-written int32, inven_type. The value is stored and sent
    /// as a plain number, not as an enum.
    /// </summary>
    private static void Write(global::noblesse.Request.GetInventory obj, global::ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(global::noblesse.Request.GetInventory)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Request.GetInventory), obj.GetType());
        int tmp_inven_type = obj.inven_type;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp_inven_type, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Decodes GetInventory's single int32 field. Unknown fields are preserved for a later Write.
    /// </summary>
    private static global::noblesse.Request.GetInventory Read(global::noblesse.Request.GetInventory obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            switch(field) {
                default:
                    if(obj == null) { global::noblesse.Request.GetInventory tmp = new global::noblesse.Request.GetInventory(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    reader.AppendExtensionData(obj);
                    break;
                case 1:
                    if(obj == null) { global::noblesse.Request.GetInventory tmp = new global::noblesse.Request.GetInventory(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    int tmp_inven_type = reader.ReadInt32();
                    obj.inven_type = tmp_inven_type;
                    break;
            }
        }
        if(obj == null) { global::noblesse.Request.GetInventory tmp = new global::noblesse.Request.GetInventory(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
        return obj;
    }
    /// <summary>
    /// Encodes target_list in unpacked form, with a separate field-1 varint header before each int.
    /// For example, [7, 300] becomes 08 07 08 AC 02, with 300 taking two varint bytes. A null or
    /// empty list writes nothing for field 1.
    /// </summary>
    private static void Write(global::noblesse.Request.GetLastLoginUpdate obj, global::ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(global::noblesse.Request.GetLastLoginUpdate)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Request.GetLastLoginUpdate), obj.GetType());
        global::System.Collections.Generic.List<int> tmp_target_list = obj.target_list;
        if(tmp_target_list != null) {
            foreach(int item in tmp_target_list) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(item, writer);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Decodes GetLastLoginUpdate. Field 1 is accepted both in the unpacked form the writer above
    /// produces and in the packed form that other protobuf encoders may send.
    /// </summary>
    private static global::noblesse.Request.GetLastLoginUpdate Read(global::noblesse.Request.GetLastLoginUpdate obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            switch(field) {
                default:
                    if(obj == null) { global::noblesse.Request.GetLastLoginUpdate tmp = new global::noblesse.Request.GetLastLoginUpdate(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    reader.AppendExtensionData(obj);
                    break;
                case 1:
                    if(obj == null) { global::noblesse.Request.GetLastLoginUpdate tmp = new global::noblesse.Request.GetLastLoginUpdate(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    // New values are appended after any entries already in the list from obj. A
                    // fresh list is used when that reference is null.
                    global::System.Collections.Generic.List<int> tmp_target_list = obj.target_list;
                    if(tmp_target_list == null) tmp_target_list = new global::System.Collections.Generic.List<int>();
                    // The wire type of the header just read tells the two forms apart. Varint
                    // means one value per header. Length-delimited (String) means a packed block
                    // of varints.
                    if (reader.WireType != global::ProtoBuf.WireType.String)
                    {
                        // Unpacked run: the first value's header is already consumed, and
                        // TryReadFieldHeader keeps taking field-1 headers until a different number
                        // appears. That number is left for the outer loop.
                        int expected_target_list = reader.FieldNumber;
                        do
                        {
                            tmp_target_list.Add(reader.ReadInt32());
                        } while (reader.TryReadFieldHeader(expected_target_list));
                    }
                    else
                    {
                        // Packed block: StartSubItem bounds the reader to the block's length.
                        // HasSubValue stays true while varints remain. For example, 0A 03 07 AC 02
                        // adds 7 and 300.
                        var tok_target_list = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader)) { tmp_target_list.Add(reader.ReadInt32()); }
                        global::ProtoBuf.ProtoReader.EndSubItem(tok_target_list, reader);
                    }
                    break;
            }
        }
        if(obj == null) { global::noblesse.Request.GetLastLoginUpdate tmp = new global::noblesse.Request.GetLastLoginUpdate(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
        return obj;
    }
    /// <summary>
    /// Encodes GetPostChoiceItem as two always-written int32 fields, post_uid then choice_id.
    /// </summary>
    private static void Write(global::noblesse.Request.GetPostChoiceItem obj, global::ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(global::noblesse.Request.GetPostChoiceItem)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Request.GetPostChoiceItem), obj.GetType());
        int tmp_post_uid = obj.post_uid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp_post_uid, writer);
        int tmp_choice_id = obj.choice_id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp_choice_id, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Decodes GetPostChoiceItem. Each field overwrites on arrival, and an absent field keeps the
    /// target's current value.
    /// </summary>
    private static global::noblesse.Request.GetPostChoiceItem Read(global::noblesse.Request.GetPostChoiceItem obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            switch(field) {
                default:
                    if(obj == null) { global::noblesse.Request.GetPostChoiceItem tmp = new global::noblesse.Request.GetPostChoiceItem(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    reader.AppendExtensionData(obj);
                    break;
                case 1:
                    if(obj == null) { global::noblesse.Request.GetPostChoiceItem tmp = new global::noblesse.Request.GetPostChoiceItem(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    int tmp_post_uid = reader.ReadInt32();
                    obj.post_uid = tmp_post_uid;
                    break;
                case 2:
                    if(obj == null) { global::noblesse.Request.GetPostChoiceItem tmp = new global::noblesse.Request.GetPostChoiceItem(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    int tmp_choice_id = reader.ReadInt32();
                    obj.choice_id = tmp_choice_id;
                    break;
            }
        }
        if(obj == null) { global::noblesse.Request.GetPostChoiceItem tmp = new global::noblesse.Request.GetPostChoiceItem(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
        return obj;
    }
    /// <summary>
    /// Encodes GetPostImproveItem's post_uid, lab_index and target_uid as fields 1 to 3. All three
    /// are written even when zero.
    /// </summary>
    private static void Write(global::noblesse.Request.GetPostImproveItem obj, global::ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(global::noblesse.Request.GetPostImproveItem)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Request.GetPostImproveItem), obj.GetType());
        int tmp_post_uid = obj.post_uid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp_post_uid, writer);
        int tmp_lab_index = obj.lab_index;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp_lab_index, writer);
        int tmp_target_uid = obj.target_uid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp_target_uid, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Decodes GetPostImproveItem. Each field is a plain int32 assignment, and unknown numbers are
    /// kept as extension data.
    /// </summary>
    private static global::noblesse.Request.GetPostImproveItem Read(global::noblesse.Request.GetPostImproveItem obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            switch(field) {
                default:
                    if(obj == null) { global::noblesse.Request.GetPostImproveItem tmp = new global::noblesse.Request.GetPostImproveItem(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    reader.AppendExtensionData(obj);
                    break;
                case 1:
                    if(obj == null) { global::noblesse.Request.GetPostImproveItem tmp = new global::noblesse.Request.GetPostImproveItem(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    int tmp_post_uid = reader.ReadInt32();
                    obj.post_uid = tmp_post_uid;
                    break;
                case 2:
                    if(obj == null) { global::noblesse.Request.GetPostImproveItem tmp = new global::noblesse.Request.GetPostImproveItem(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    int tmp_lab_index = reader.ReadInt32();
                    obj.lab_index = tmp_lab_index;
                    break;
                case 3:
                    if(obj == null) { global::noblesse.Request.GetPostImproveItem tmp = new global::noblesse.Request.GetPostImproveItem(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    int tmp_target_uid = reader.ReadInt32();
                    obj.target_uid = tmp_target_uid;
                    break;
            }
        }
        if(obj == null) { global::noblesse.Request.GetPostImproveItem tmp = new global::noblesse.Request.GetPostImproveItem(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
        return obj;
    }
    /// <summary>
    /// Encodes GetPostItem. The type is written first as field 1 through the inline GetPostType
    /// table, then each get_uids entry as its own unpacked field-2 varint. For example,
    /// SOCIAL_POINT with [5] gives 08 01 10 05.
    /// </summary>
    private static void Write(global::noblesse.Request.GetPostItem obj, global::ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(global::noblesse.Request.GetPostItem)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Request.GetPostItem), obj.GetType());
        global::noblesse.Define.GetPostType tmp_type = obj.type;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (tmp_type)
        {
            case global::noblesse.Define.GetPostType.REGULAR: global::ProtoBuf.ProtoWriter.WriteInt32(0, writer); break;
            case global::noblesse.Define.GetPostType.SOCIAL_POINT: global::ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
            case global::noblesse.Define.GetPostType.ACTIVE_POINT: global::ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
            case global::noblesse.Define.GetPostType.GOODS_POINT: global::ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
            default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, tmp_type); break;
        }
        global::System.Collections.Generic.List<int> tmp_get_uids = obj.get_uids;
        if(tmp_get_uids != null) {
            foreach(int item in tmp_get_uids) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(item, writer);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Decodes GetPostItem. Field 1 goes through the enum table, and field 2 accepts both the
    /// unpacked and the packed list forms.
    /// </summary>
    private static global::noblesse.Request.GetPostItem Read(global::noblesse.Request.GetPostItem obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            switch(field) {
                default:
                    if(obj == null) { global::noblesse.Request.GetPostItem tmp = new global::noblesse.Request.GetPostItem(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    reader.AppendExtensionData(obj);
                    break;
                case 1:
                    if(obj == null) { global::noblesse.Request.GetPostItem tmp = new global::noblesse.Request.GetPostItem(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    // An unmapped wire number such as 4 goes to ThrowEnumException instead of
                    // being stored as a GetPostType member.
                    global::noblesse.Define.GetPostType tmp_type = default(global::noblesse.Define.GetPostType);
                    int enumValue_type; switch(enumValue_type = reader.ReadInt32()) {
                        case 0: tmp_type = global::noblesse.Define.GetPostType.REGULAR; break;
                        case 1: tmp_type = global::noblesse.Define.GetPostType.SOCIAL_POINT; break;
                        case 2: tmp_type = global::noblesse.Define.GetPostType.ACTIVE_POINT; break;
                        case 3: tmp_type = global::noblesse.Define.GetPostType.GOODS_POINT; break;
                        default: reader.ThrowEnumException(typeof(global::noblesse.Define.GetPostType), enumValue_type); break;
                    }
                    obj.type = tmp_type;
                    break;
                case 2:
                    if(obj == null) { global::noblesse.Request.GetPostItem tmp = new global::noblesse.Request.GetPostItem(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    // Values are appended to the list taken from obj, or to a fresh list when that
                    // reference is null. Entries already present stay in front of the newly read
                    // ones.
                    global::System.Collections.Generic.List<int> tmp_get_uids = obj.get_uids;
                    if(tmp_get_uids == null) tmp_get_uids = new global::System.Collections.Generic.List<int>();
                    // A varint wire type means one value per header, and a length-delimited wire
                    // type means a packed block. This is the same split GetLastLoginUpdate makes
                    // for its field 1.
                    if (reader.WireType != global::ProtoBuf.WireType.String)
                    {
                        // Consecutive field-2 headers are consumed here. The first different
                        // header is left for the outer switch.
                        int expected_get_uids = reader.FieldNumber;
                        do
                        {
                            tmp_get_uids.Add(reader.ReadInt32());
                        } while (reader.TryReadFieldHeader(expected_get_uids));
                    }
                    else
                    {
                        // Reads the packed form: the block length bounds the inner loop, and
                        // EndSubItem returns the reader to the outer message.
                        var tok_get_uids = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader)) { tmp_get_uids.Add(reader.ReadInt32()); }
                        global::ProtoBuf.ProtoReader.EndSubItem(tok_get_uids, reader);
                    }
                    break;
            }
        }
        if(obj == null) { global::noblesse.Request.GetPostItem tmp = new global::noblesse.Request.GetPostItem(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
        return obj;
    }
    /// <summary>
    /// Encodes GetProfileInfo's single string field. Only null is skipped, so an empty target_name
    /// is still sent as 0A 00.
    /// </summary>
    private static void Write(global::noblesse.Request.GetProfileInfo obj, global::ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(global::noblesse.Request.GetProfileInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Request.GetProfileInfo), obj.GetType());
        string tmp_target_name = obj.target_name;
        if(tmp_target_name != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(tmp_target_name, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Decodes GetProfileInfo. An empty string on the wire assigns "", while a null result from
    /// ReadString leaves target_name as it was.
    /// </summary>
    private static global::noblesse.Request.GetProfileInfo Read(global::noblesse.Request.GetProfileInfo obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            switch(field) {
                default:
                    if(obj == null) { global::noblesse.Request.GetProfileInfo tmp = new global::noblesse.Request.GetProfileInfo(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    reader.AppendExtensionData(obj);
                    break;
                case 1:
                    if(obj == null) { global::noblesse.Request.GetProfileInfo tmp = new global::noblesse.Request.GetProfileInfo(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    string tmp_target_name = reader.ReadString();
                    if(tmp_target_name != null) obj.target_name = tmp_target_name;
                    break;
            }
        }
        if(obj == null) { global::noblesse.Request.GetProfileInfo tmp = new global::noblesse.Request.GetProfileInfo(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
        return obj;
    }
    /// <summary>
    /// Encodes GetPvpList. Its type field is mapped inline with the PvpListType table, so FRIEND
    /// writes 08 03 and no member writes 0.
    /// </summary>
    private static void Write(global::noblesse.Request.GetPvpList obj, global::ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(global::noblesse.Request.GetPvpList)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Request.GetPvpList), obj.GetType());
        global::noblesse.Define.PvpListType tmp_type = obj.type;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (tmp_type)
        {
            case global::noblesse.Define.PvpListType.PVP_A: global::ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
            case global::noblesse.Define.PvpListType.PVP_B: global::ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
            case global::noblesse.Define.PvpListType.FRIEND: global::ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
            default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, tmp_type); break;
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Decodes GetPvpList's type through the inline table. A wire value of 0 or above 3 goes to
    /// ThrowEnumException.
    /// </summary>
    private static global::noblesse.Request.GetPvpList Read(global::noblesse.Request.GetPvpList obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            switch(field) {
                default:
                    if(obj == null) { global::noblesse.Request.GetPvpList tmp = new global::noblesse.Request.GetPvpList(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    reader.AppendExtensionData(obj);
                    break;
                case 1:
                    if(obj == null) { global::noblesse.Request.GetPvpList tmp = new global::noblesse.Request.GetPvpList(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                    // tmp_type begins at the enum's default, but only a mapped number ever reaches
                    // the assignment below without ThrowEnumException being called first.
                    global::noblesse.Define.PvpListType tmp_type = default(global::noblesse.Define.PvpListType);
                    int enumValue_type; switch(enumValue_type = reader.ReadInt32()) {
                        case 1: tmp_type = global::noblesse.Define.PvpListType.PVP_A; break;
                        case 2: tmp_type = global::noblesse.Define.PvpListType.PVP_B; break;
                        case 3: tmp_type = global::noblesse.Define.PvpListType.FRIEND; break;
                        default: reader.ThrowEnumException(typeof(global::noblesse.Define.PvpListType), enumValue_type); break;
                    }
                    obj.type = tmp_type;
                    break;
            }
        }
        if(obj == null) { global::noblesse.Request.GetPvpList tmp = new global::noblesse.Request.GetPvpList(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
        return obj;
    }
    /// <summary>
    /// Encodes GetQuestList as a single always-written int32, quest_type, followed by any extension
    /// data stored on obj. quest_type is sent as a plain number, not through an enum table.
    /// </summary>
    private static void Write(global::noblesse.Request.GetQuestList obj, global::ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(global::noblesse.Request.GetQuestList)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Request.GetQuestList), obj.GetType());
        int tmp_quest_type = obj.quest_type;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp_quest_type, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
}
