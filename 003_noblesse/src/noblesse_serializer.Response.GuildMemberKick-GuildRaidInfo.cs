/*
 * Encodes and decodes a set of guild response messages in the protobuf wire format. There is one
 * static Write overload and one Read overload per message type, and they are added to a partial
 * TypeModel class. Each Write rejects subclasses, writes every numeric field even when it is zero,
 * skips null strings and null sub-messages, gives each list element its own tag, and appends any
 * retained extension data last. Each Read loops over field headers until none remain, creates the
 * target object only when it is first needed, and registers it with the reader before storing
 * anything. Nested messages are handled between StartSubItem and EndSubItem by the overload for
 * their own type, so the writer and reader must agree on field numbers and wire types.
 */
#region ProtoBuf serializer
public sealed partial class noblesse_serializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Serializes a message that has a single int field. For member_cnt = 5 the output is the tag
    /// byte 0x08 (field 1 shifted left three bits, wire type 0), then the varint byte 0x05, then
    /// any extension bytes.
    /// </summary>
    private static void Write(noblesse.Response.GuildMemberKick obj, ProtoBuf.ProtoWriter writer)
    {
        // The exact type check makes a derived instance throw, instead of being written with only
        // the base fields.
        if (obj.GetType() != typeof(noblesse.Response.GuildMemberKick))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.GuildMemberKick), obj.GetType());
        var val_member_cnt = obj.member_cnt;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val_member_cnt, writer);
        // Unknown fields kept by an earlier Read are written again after the known fields, so a
        // decode and re-encode round trip keeps them.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }
    private static noblesse.Response.GuildMemberKick Read(global::noblesse.Response.GuildMemberKick obj, ProtoBuf.ProtoReader reader)
    {
        // ReadFieldHeader returns zero at the end of the message or of the enclosing sub-item,
        // which ends the loop. If field 1 appears twice, the later value overwrites member_cnt.
        int num; while ((num = reader.ReadFieldHeader()) > 0) switch (num)
            {
                // Field numbers with no case below are stored as extension data on the object
                // rather than dropped, which is why the object must exist before
                // AppendExtensionData runs.
                default: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.GuildMemberKick(), reader); reader.AppendExtensionData(obj); break;
                // NoteObject registers the new instance with the reader before any field is
                // assigned. Every case repeats this lazy creation because any field may be the
                // first to arrive.
                case 1: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.GuildMemberKick(), reader); obj.member_cnt = reader.ReadInt32(); break;
            }
        // An empty payload still produces a default instance, so this method never returns null
        // and member_cnt keeps its default.
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.GuildMemberKick(), reader);
        return obj;
    }
    /// <summary>
    /// Each element of raid_member_list is written as its own field-1 entry with wire type String
    /// (length-delimited). A null or empty list writes no bytes for this field.
    /// </summary>
    private static void Write(noblesse.Response.GuildMemberRaidInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(noblesse.Response.GuildMemberRaidInfo))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.GuildMemberRaidInfo), obj.GetType());
        var val_raid_member_list = obj.raid_member_list;
        if (val_raid_member_list != null)
        {
            foreach (var val_item in val_raid_member_list)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                // StartSubItem and EndSubItem bracket the nested message so the writer can emit
                // its length prefix. The token returned by Start must be passed to the matching
                // End.
                ProtoBuf.SubItemToken val_msg_sub = ProtoBuf.ProtoWriter.StartSubItem(val_item, writer);
                // Overload resolution sends the element to the Write for its element type.
                Write(val_item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(val_msg_sub, writer);
            }
        }
        // Extension data always comes after the list, whatever order the fields were read in.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Uses the same lazy creation, extension handling and empty-payload default as the other Read
    /// overloads.
    /// </summary>
    private static noblesse.Response.GuildMemberRaidInfo Read(global::noblesse.Response.GuildMemberRaidInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num; while ((num = reader.ReadFieldHeader()) > 0) switch (num)
            {
                default: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.GuildMemberRaidInfo(), reader); reader.AppendExtensionData(obj); break;
                // After the first field-1 entry, the do-while keeps reading elements while the
                // next header has the same field number, so a run of consecutive elements is
                // handled in one pass. Each element is read from a null seed into a new instance
                // inside its own sub-item token. A later, separate run enters this case again.
                case 1: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.GuildMemberRaidInfo(), reader); var val_raid_member_list = obj.raid_member_list; if (val_raid_member_list == null) val_raid_member_list = new System.Collections.Generic.List<noblesse.Common.RaidMemberInfo>(); int fieldNumber = reader.FieldNumber; do { ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader); var val_item = Read((global::noblesse.Common.RaidMemberInfo)null, reader); ProtoBuf.ProtoReader.EndSubItem(token, reader); val_raid_member_list.Add(val_item); } while (reader.TryReadFieldHeader(fieldNumber)); break;
            }
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.GuildMemberRaidInfo(), reader);
        return obj;
    }
    /// <summary>
    /// Uses the same single-int layout as GuildMemberKick, with use_cash as field 1. A zero value
    /// is still written and costs two bytes, 0x08 0x00.
    /// </summary>
    private static void Write(noblesse.Response.GuildNameChange obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(noblesse.Response.GuildNameChange))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.GuildNameChange), obj.GetType());
        var val_use_cash = obj.use_cash;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val_use_cash, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads field 1 into use_cash. Under the protobuf standard a negative int32 is sign-extended
    /// to 64 bits, so it arrives as a ten-byte varint.
    /// </summary>
    private static noblesse.Response.GuildNameChange Read(global::noblesse.Response.GuildNameChange obj, ProtoBuf.ProtoReader reader)
    {
        int num; while ((num = reader.ReadFieldHeader()) > 0) switch (num)
            {
                default: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.GuildNameChange(), reader); reader.AppendExtensionData(obj); break;
                case 1: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.GuildNameChange(), reader); obj.use_cash = reader.ReadInt32(); break;
            }
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.GuildNameChange(), reader);
        return obj;
    }
    /// <summary>
    /// Repeats NewsInfo entries under field 1. Each entry is length-delimited and written by the
    /// NewsInfo overload below.
    /// </summary>
    private static void Write(noblesse.Response.GuildNewsList obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(noblesse.Response.GuildNewsList))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.GuildNewsList), obj.GetType());
        var val_news_list = obj.news_list;
        if (val_news_list != null)
        {
            foreach (var val_item in val_news_list)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken val_msg_sub = ProtoBuf.ProtoWriter.StartSubItem(val_item, writer);
                Write(val_item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(val_msg_sub, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Only field 1 carries content. Any other field number becomes extension data.
    /// </summary>
    private static noblesse.Response.GuildNewsList Read(global::noblesse.Response.GuildNewsList obj, ProtoBuf.ProtoReader reader)
    {
        int num; while ((num = reader.ReadFieldHeader()) > 0) switch (num)
            {
                default: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.GuildNewsList(), reader); reader.AppendExtensionData(obj); break;
                // The current field number is saved so that TryReadFieldHeader consumes the next
                // tag only when it is another field-1 element. Any other tag is left for the outer
                // loop to read.
                case 1: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.GuildNewsList(), reader); var val_news_list = obj.news_list; if (val_news_list == null) val_news_list = new System.Collections.Generic.List<noblesse.Response.GuildNewsList.NewsInfo>(); int fieldNumber = reader.FieldNumber; do { ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader); var val_item = Read((global::noblesse.Response.GuildNewsList.NewsInfo)null, reader); ProtoBuf.ProtoReader.EndSubItem(token, reader); val_news_list.Add(val_item); } while (reader.TryReadFieldHeader(fieldNumber)); break;
            }
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.GuildNewsList(), reader);
        return obj;
    }
    /// <summary>
    /// Writes four fields in numeric order. news_type, value and date are varints written even when
    /// zero. nick_name is a length-delimited string written only when it is non-null.
    /// </summary>
    private static void Write(noblesse.Response.GuildNewsList.NewsInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(noblesse.Response.GuildNewsList.NewsInfo))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.GuildNewsList.NewsInfo), obj.GetType());
        var val_news_type = obj.news_type;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val_news_type, writer);
        var val_nick_name = obj.nick_name;
        // When nick_name is null, field 2 is left out, and a reader keeps whatever nick_name its
        // instance already held.
        if (val_nick_name != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(val_nick_name, writer);
        }
        var val_value = obj.value;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val_value, writer);
        var val_date = obj.date;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val_date, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Fields may arrive in any order. Each case handles one field number, and for a repeated
    /// scalar the last occurrence wins.
    /// </summary>
    private static noblesse.Response.GuildNewsList.NewsInfo Read(global::noblesse.Response.GuildNewsList.NewsInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num; while ((num = reader.ReadFieldHeader()) > 0) switch (num)
            {
                default: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.GuildNewsList.NewsInfo(), reader); reader.AppendExtensionData(obj); break;
                case 1: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.GuildNewsList.NewsInfo(), reader); obj.news_type = reader.ReadInt32(); break;
                // nick_name is assigned only when ReadString returns non-null; otherwise the
                // existing value stays.
                case 2: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.GuildNewsList.NewsInfo(), reader); string val_nick_name; if ((val_nick_name = reader.ReadString()) != null) { obj.nick_name = val_nick_name; } break;
                case 3: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.GuildNewsList.NewsInfo(), reader); obj.value = reader.ReadInt32(); break;
                case 4: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.GuildNewsList.NewsInfo(), reader); obj.date = reader.ReadInt32(); break;
            }
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.GuildNewsList.NewsInfo(), reader);
        return obj;
    }
    /// <summary>
    /// Combines a repeated list under field 1 with an optional single sub-message under field 2,
    /// which is written after the whole list. Both use wire type String, giving tag bytes 0x0A and
    /// 0x12.
    /// </summary>
    private static void Write(noblesse.Response.GuildRaidDamageRank obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(noblesse.Response.GuildRaidDamageRank))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.GuildRaidDamageRank), obj.GetType());
        var val_raid_member_list = obj.raid_member_list;
        if (val_raid_member_list != null)
        {
            foreach (var val_item in val_raid_member_list)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken val_msg_sub = ProtoBuf.ProtoWriter.StartSubItem(val_item, writer);
                Write(val_item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(val_msg_sub, writer);
            }
        }
        // my_raid_info is written only when it is non-null, by the Write overload for its declared
        // type.
        var val_my_raid_info = obj.my_raid_info;
        if (val_my_raid_info != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken val_msg_sub = ProtoBuf.ProtoWriter.StartSubItem(val_my_raid_info, writer);
            Write(val_my_raid_info, writer);
            ProtoBuf.ProtoWriter.EndSubItem(val_msg_sub, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// The cases are listed in a different order from the other Read methods, but C# switch
    /// dispatch does not depend on case order.
    /// </summary>
    private static noblesse.Response.GuildRaidDamageRank Read(global::noblesse.Response.GuildRaidDamageRank obj, ProtoBuf.ProtoReader reader)
    {
        int num; while ((num = reader.ReadFieldHeader()) > 0) switch (num)
            {
                case 1: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.GuildRaidDamageRank(), reader); var val_raid_member_list = obj.raid_member_list; if (val_raid_member_list == null) val_raid_member_list = new System.Collections.Generic.List<noblesse.Common.RaidMemberInfo>(); int fieldNumber = reader.FieldNumber; do { ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader); var val_item = Read((global::noblesse.Common.RaidMemberInfo)null, reader); ProtoBuf.ProtoReader.EndSubItem(token, reader); val_raid_member_list.Add(val_item); } while (reader.TryReadFieldHeader(fieldNumber)); break;
                case 2:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.GuildRaidDamageRank(), reader);
                    // The current obj.my_raid_info is passed as the seed, whereas the list case
                    // always passes null.
                    ProtoBuf.SubItemToken val_msg_sub = ProtoBuf.ProtoReader.StartSubItem(reader);
                    var val_my_raid_info = Read(obj.my_raid_info, reader);
                    ProtoBuf.ProtoReader.EndSubItem(val_msg_sub, reader);
                    // The result is stored only when it is non-null, so a null return keeps the
                    // previous my_raid_info.
                    if (val_my_raid_info != null) { obj.my_raid_info = val_my_raid_info; }
                    break;
                default: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.GuildRaidDamageRank(), reader); reader.AppendExtensionData(obj); break;
            }
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.GuildRaidDamageRank(), reader);
        return obj;
    }
    /// <summary>
    /// total_damage is written with WriteInt64 as field 1, while guild_rank and reward_guild_coin
    /// use WriteInt32. All three are plain varints, so the reader must use ReadInt64 for field 1 to
    /// accept values outside the 32-bit range.
    /// </summary>
    private static void Write(noblesse.Response.GuildRaidEnd obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(noblesse.Response.GuildRaidEnd))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.GuildRaidEnd), obj.GetType());
        var val_total_damage = obj.total_damage;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(val_total_damage, writer);
        var val_guild_rank = obj.guild_rank;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val_guild_rank, writer);
        var val_reward_guild_coin = obj.reward_guild_coin;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val_reward_guild_coin, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Uses the same widths as the writer: ReadInt64 for field 1 and ReadInt32 for fields 2 and 3.
    /// </summary>
    private static noblesse.Response.GuildRaidEnd Read(global::noblesse.Response.GuildRaidEnd obj, ProtoBuf.ProtoReader reader)
    {
        int num; while ((num = reader.ReadFieldHeader()) > 0) switch (num)
            {
                default: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.GuildRaidEnd(), reader); reader.AppendExtensionData(obj); break;
                case 1: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.GuildRaidEnd(), reader); obj.total_damage = reader.ReadInt64(); break;
                case 2: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.GuildRaidEnd(), reader); obj.guild_rank = reader.ReadInt32(); break;
                case 3: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.GuildRaidEnd(), reader); obj.reward_guild_coin = reader.ReadInt32(); break;
            }
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.GuildRaidEnd(), reader);
        return obj;
    }
    /// <summary>
    /// Writes a single-field message, reward_money as a field-1 varint, followed by extension data.
    /// </summary>
    private static void Write(noblesse.Response.GuildRaidHeorReward obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(noblesse.Response.GuildRaidHeorReward))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.GuildRaidHeorReward), obj.GetType());
        var val_reward_money = obj.reward_money;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val_reward_money, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Stores field 1 in reward_money and keeps any other field as extension data.
    /// </summary>
    private static noblesse.Response.GuildRaidHeorReward Read(global::noblesse.Response.GuildRaidHeorReward obj, ProtoBuf.ProtoReader reader)
    {
        int num; while ((num = reader.ReadFieldHeader()) > 0) switch (num)
            {
                default: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.GuildRaidHeorReward(), reader); reader.AppendExtensionData(obj); break;
                case 1: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.GuildRaidHeorReward(), reader); obj.reward_money = reader.ReadInt32(); break;
            }
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.GuildRaidHeorReward(), reader);
        return obj;
    }
    /// <summary>
    /// Writes twelve fields in ascending order. Fields 1, 3, 7 and 11 are 64-bit varints, and
    /// fields 2, 5, 6, 9 and 12 are 32-bit varints; all of these are always written. The string in
    /// field 4, the sub-message in field 8 and the repeated ints in field 10 are skipped when null.
    /// </summary>
    private static void Write(noblesse.Response.GuildRaidInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(noblesse.Response.GuildRaidInfo))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.GuildRaidInfo), obj.GetType());
        var val_guild_damage = obj.guild_damage;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(val_guild_damage, writer);
        var val_guild_raid_rank = obj.guild_raid_rank;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val_guild_raid_rank, writer);
        var val_yesterweek_damage = obj.yesterweek_damage;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(val_yesterweek_damage, writer);
        var val_win_guild_name = obj.win_guild_name;
        // A null win_guild_name leaves out field 4, so a reader keeps its existing value.
        if (val_win_guild_name != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(val_win_guild_name, writer);
        }
        var val_win_guild_symbol = obj.win_guild_symbol;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val_win_guild_symbol, writer);
        var val_win_guild_mark = obj.win_guild_mark;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val_win_guild_mark, writer);
        var val_win_guild_damage = obj.win_guild_damage;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(val_win_guild_damage, writer);
        var val_raid_hero = obj.raid_hero;
        // raid_hero is written as a nested length-delimited message by the overload for its type.
        if (val_raid_hero != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken val_msg_sub = ProtoBuf.ProtoWriter.StartSubItem(val_raid_hero, writer);
            Write(val_raid_hero, writer);
            ProtoBuf.ProtoWriter.EndSubItem(val_msg_sub, writer);
        }
        var val_support_cnt = obj.support_cnt;
        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val_support_cnt, writer);
        // Each element of use_hero_gruop gets its own field-10 varint entry rather than one packed
        // block. The tag is 80, which fits in the single byte 0x50, so an element of 3 costs two
        // bytes: 0x50 0x03.
        var val_use_hero_gruop = obj.use_hero_gruop;
        if (val_use_hero_gruop != null)
        {
            foreach (var val_item in val_use_hero_gruop)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val_item, writer);
            }
        }
        var val_my_damage = obj.my_damage;
        ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(val_my_damage, writer);
        var val_guild_total_cnt = obj.guild_total_cnt;
        ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val_guild_total_cnt, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Uses the same lazy creation as the other Read methods. Each 64-bit field is read with
    /// ReadInt64 to match the writer.
    /// </summary>
    private static noblesse.Response.GuildRaidInfo Read(global::noblesse.Response.GuildRaidInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num; while ((num = reader.ReadFieldHeader()) > 0) switch (num)
            {
                default: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.GuildRaidInfo(), reader); reader.AppendExtensionData(obj); break;
                case 1: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.GuildRaidInfo(), reader); obj.guild_damage = reader.ReadInt64(); break;
                case 2: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.GuildRaidInfo(), reader); obj.guild_raid_rank = reader.ReadInt32(); break;
                case 3: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.GuildRaidInfo(), reader); obj.yesterweek_damage = reader.ReadInt64(); break;
                case 4: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.GuildRaidInfo(), reader); string val_win_guild_name; if ((val_win_guild_name = reader.ReadString()) != null) { obj.win_guild_name = val_win_guild_name; } break;
                case 5: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.GuildRaidInfo(), reader); obj.win_guild_symbol = reader.ReadInt32(); break;
                case 6: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.GuildRaidInfo(), reader); obj.win_guild_mark = reader.ReadInt32(); break;
                case 7: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.GuildRaidInfo(), reader); obj.win_guild_damage = reader.ReadInt64(); break;
                case 8:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.GuildRaidInfo(), reader);
                    ProtoBuf.SubItemToken val_msg_sub = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // obj.raid_hero is passed as the seed, as in the my_raid_info case above.
                    var val_raid_hero = Read(obj.raid_hero, reader);
                    ProtoBuf.ProtoReader.EndSubItem(val_msg_sub, reader);
                    // A null result leaves the existing raid_hero unchanged.
                    if (val_raid_hero != null) { obj.raid_hero = val_raid_hero; }
                    break;
                case 9: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.GuildRaidInfo(), reader); obj.support_cnt = reader.ReadInt32(); break;
                // Accepts both encodings of a repeated int. Plain varint entries are read in a run
                // while the next tag is still field 10. A packed block has wire type String, and
                // its varints are read until HasSubValue reports the sub-item is used up. For
                // example, the bytes 0x52 0x02 0x03 0x04 give two elements, 3 and 4, where 0x52 is
                // field 10 with wire type 2.
                case 10: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.GuildRaidInfo(), reader); var val_use_hero_gruop = obj.use_hero_gruop; if (val_use_hero_gruop == null) val_use_hero_gruop = new System.Collections.Generic.List<int>(); if (reader.WireType != ProtoBuf.WireType.String) { int fieldNumber = reader.FieldNumber; do { val_use_hero_gruop.Add(reader.ReadInt32()); } while (reader.TryReadFieldHeader(fieldNumber)); } else { ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader); while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) { val_use_hero_gruop.Add(reader.ReadInt32()); } ProtoBuf.ProtoReader.EndSubItem(token, reader); } break;
                case 11: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.GuildRaidInfo(), reader); obj.my_damage = reader.ReadInt64(); break;
                case 12: if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.GuildRaidInfo(), reader); obj.guild_total_cnt = reader.ReadInt32(); break;
            }
        // A payload with no fields still returns a default GuildRaidInfo rather than null.
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Response.GuildRaidInfo(), reader);
        return obj;
    }
}
#endregion
