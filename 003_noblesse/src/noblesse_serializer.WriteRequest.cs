public sealed partial class noblesse_serializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Turns one Request into protobuf wire format on dest in a fixed order. It first checks the
    /// exact type, then writes the command as field 1, rejecting it unless it is one of the listed
    /// values. Serial follows as field 2, then session_id as field 3 when present, then every
    /// non-null payload object as a length-delimited field, and finally extension data. Fields 1
    /// and 2 are written unconditionally, while each later block is skipped on null. Nothing here
    /// rolls back, so an exception part-way leaves dest holding a partially written message.
    /// </summary>
    private static void Write(global::noblesse.Request obj, global::ProtoBuf.ProtoWriter dest)
    {
        // The comparison uses GetType() equality rather than an is test, so a subclass instance is
        // rejected through ThrowUnexpectedSubtype even though it fits the parameter type. Only
        // Request's own members are written below, so a derived instance's extra state would
        // otherwise vanish without notice. A null obj also fails here, with a
        // NullReferenceException from GetType(), before any byte reaches dest.
        if ((((object)(obj)).GetType() != typeof(global::noblesse.Request))) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Request), ((object)(obj)).GetType());
        // Reads the command once, so the switch and the WriteInt32 call both see the same value.
        global::noblesse.Request.Command val1 = obj.command;
        // The header goes out before the value is checked. Its tag is (1 << 3) | 0 = 8, a single
        // byte. If the switch below rejects the value, that byte is already in dest when
        // ThrowEnumException is raised.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        // Works as an allow-list: only values named in the case labels are written, and every
        // other int, including 0, reaches the default branch. Adding a new Command member means
        // adding its value here as well, or writing a request that uses it will throw.
        switch (((int)(val1)))
        {
            // The labels are grouped by numeric prefix but not sorted: the 19000001 group comes
            // before 12010001, and the 16080001 to 16100003 groups come last. Order has no effect
            // on a switch. A duplicate label would be a compile error, so each value appears
            // exactly once.
            case 10000000:
            case 11000001: case 11000002: case 11000003: case 11000004: case 11000005:
            case 11000101: case 11000102: case 11000103: case 11000104: case 11000105: case 11000106: case 11000107:
            case 19000001: case 19000002: case 19000003: case 19000004: case 19000005: case 19000006:
            case 12010001: case 12010002: case 12010003: case 12010004: case 12010005: case 12010006: case 12010007:
            case 12010008: case 12010009: case 12010010: case 12010011: case 12010012: case 12010013:
            case 12020001: case 12020002: case 12020003: case 12020004:
            case 12030001: case 12030002: case 12030003: case 12030004:
            case 12040001: case 12040002: case 12040003: case 12040004: case 12040005:
            case 12050001: case 12050002: case 12050003:
            case 12070001: case 12070002: case 12070003: case 12070004: case 12070005:
            case 13010001: case 13010002: case 13010003: case 13010004: case 13010005: case 13010006: case 13010007: case 13010008:
            case 13010009: case 13010010: case 13010011: case 13010012: case 13010013: case 13010014: case 13010015: case 13010016:
            case 13020001: case 13020002: case 13020003:
            case 13030001: case 13030002: case 13030003: case 13030004: case 13030005: case 13030006: case 13030007: case 13030008: case 13030009:
            case 15050001: case 15050002:
            case 16010001: case 16010002: case 16010003:
            case 16020001: case 16020002: case 16020003: case 16020004:
            case 16030001: case 16030002:
            case 16040001: case 16040002: case 16040003: case 16040004: case 16040005: case 16040006: case 16040007: case 16040008:
            case 16050001: case 16050002:
            case 16060001: case 16060002: case 16060003:
            case 16070001: case 16070002: case 16070003: case 16070004: case 16070005: case 16070006: case 16070007: case 16070008:
            case 18010001: case 18010002: case 18010003: case 18010004: case 18010005:
            case 18020001: case 18020002: case 18020003: case 18020004: case 18020005: case 18020006: case 18020007: case 18020008: case 18020009: case 18020010:
            case 18020011: case 18020012: case 18020013: case 18020014: case 18020015: case 18020016: case 18020017: case 18020018: case 18020019:
            case 18030001: case 18030002: case 18030003: case 18030004: case 18030005: case 18030006: case 18030007: case 18030008:
            case 18030101: case 18030102: case 18030103:
            case 18040001: case 18040002: case 18040003: case 18040004: case 18040005: case 18040006: case 18040007:
            case 16080001: case 16080002: case 16080003: case 16080004: case 16080005:
            case 16090001: case 16090002: case 16090003: case 16090004: case 16090005: case 16090006:
            case 16100001: case 16100002: case 16100003:
                // The cast writes the raw enum number as a varint. For 11000003, which lies
                // between 2^23 and 2^24, the value needs 24 bits, so it takes ceil(24 / 7) = 4
                // bytes; with the one-byte tag, field 1 costs 5 bytes. The smallest listed value,
                // 10000000, is also above 2^21 and so also takes 4 bytes.
                global::ProtoBuf.ProtoWriter.WriteInt32(((int)(val1)), dest); break;
            // Reached for any value not in the labels, for example 0 or 12010014. The field-1 tag
            // has already been written without a value, so the bytes in dest at that point do not
            // form a complete field.
            default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, val1); break;
        }
        // serial is written even when it is 0; no default-value skip happens here. Field 2's tag
        // is (2 << 3) | 0 = 16. Serial 0 costs 2 bytes (16, then 0x00), and serial 300 costs 3
        // (16, then 0xAC 0x02). A negative serial is sign-extended to 64 bits by WriteInt32 and
        // takes 10 bytes after the tag, so -1 costs 11.
        int val2 = obj.serial;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(val2, dest);
        // session_id is optional. Null leaves field 3 out entirely, but a zero-length array is not
        // null, so it is written as tag 26 followed by a 0 length, two bytes in total.
        byte[] val3 = obj.session_id;
        if ((val3 != null))
        {
            // The tag is (3 << 3) | 2 = 26, one byte. Wire type String is protobuf's
            // length-delimited type, used for text and raw bytes alike.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            // WriteBytes emits a varint length and then the bytes unchanged, with no encoding
            // applied. A 16-byte session id costs 1 + 1 + 16 = 18 bytes. One of 200 bytes needs a
            // 2-byte length, so it costs 1 + 2 + 200 = 203.
            global::ProtoBuf.ProtoWriter.WriteBytes(val3, dest);
        }
        // Every payload from here on follows the same four steps. The member is read once into a
        // local and skipped on null. A length-delimited header is written whose number matches one
        // of the command values accepted above (11000001 here). The nested Write is then wrapped
        // between StartSubItem and EndSubItem.
        global::noblesse.Request.CheckVersion val4 = obj.check_version;
        // One SubItemToken serves every block below. Reuse works because each StartSubItem is
        // closed by its EndSubItem before the next block begins, so at most one token opened by
        // this method is live at a time. Moving a Start past its End would break the pairing the
        // writer relies on.
        global::ProtoBuf.SubItemToken val44;
        // Nullness is the only condition. An instance whose own members are all unset is still
        // written, as a tag plus a length covering whatever the nested overload produces, even if
        // that is zero bytes.
        if ((val4 != null))
        {
            // Field numbers here are large, and so are their tags: (11000001 << 3) | 2 = 88000010,
            // which lies between 2^21 and 2^28 and therefore takes 4 varint bytes. Every payload
            // tag in this method falls in that range, up to (19000006 << 3) | 2 = 152000050. Each
            // payload therefore costs 4 tag bytes on top of its length prefix and body. All the
            // numbers stay below protobuf's field-number ceiling of 2^29 - 1.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11000001, global::ProtoBuf.WireType.String, dest);
            // Opens the length-delimited body. Its length is not known yet, so the returned token
            // carries what the writer needs to fill in the length once EndSubItem receives that
            // token.
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val4, dest);
            // Overload resolution picks the Write overload whose first parameter is
            // Request.CheckVersion, so this call does not re-enter the current method. Whatever
            // that overload writes lands inside the body opened just above.
            Write(val4, dest);
            // Closes the body with the same token, which settles the length prefix. If the nested
            // Write throws, this line never runs and dest is left with an open sub-item, because
            // the pair is not wrapped in try/finally.
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        // No block for 11000002 sits between check_version and login_user, although 11000002 is an
        // accepted command. A request carrying that command sends only fields 1 to 3 and extension
        // data, plus any payloads that happen to be set.
        global::noblesse.Request.LoginUser val5 = obj.login_user;
        if ((val5 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11000003, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val5, dest);
            Write(val5, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        // Whether a payload is written depends only on its own nullness, never on the command. A
        // Request whose command is 11000003 but which also has register_user set will emit both
        // field 11000003 and field 11000004.
        global::noblesse.Request.RegisterUser val6 = obj.register_user;
        if ((val6 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11000004, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val6, dest);
            Write(val6, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.DirectLogin val7 = obj.direct_login;
        if ((val7 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11000005, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val7, dest);
            Write(val7, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        // Of the accepted command range 11000101 to 11000107, only 11000102 has a payload member
        // here; the other six values go out with no payload field.
        global::noblesse.Request.GetInventory val8 = obj.get_inventory;
        if ((val8 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11000102, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val8, dest);
            Write(val8, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        // Payload blocks run in ascending field-number order throughout the method, from 11000001
        // to 19000006, even though the switch lists values in another order. Putting a new block
        // in its numeric slot keeps the output in that order.
        global::noblesse.Request.FindAccountInfo val9 = obj.find_account_info;
        if ((val9 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12010001, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val9, dest);
            Write(val9, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.VisitUser val10 = obj.visit_user;
        if ((val10 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12010002, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val10, dest);
            Write(val10, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.ProfileMemo val11 = obj.profile_memo;
        if ((val11 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12010003, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val11, dest);
            Write(val11, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.GetProfileInfo val12 = obj.get_profile_info;
        if ((val12 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12010004, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val12, dest);
            Write(val12, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.HallOfFame val13 = obj.hall_of_fame;
        if ((val13 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12010005, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val13, dest);
            Write(val13, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.AccountLink val14 = obj.account_link;
        if ((val14 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12010006, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val14, dest);
            Write(val14, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.WithDrawUser val15 = obj.with_draw_user;
        if ((val15 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12010007, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val15, dest);
            Write(val15, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.CancelWithDrawUser val16 = obj.cancel_with_draw_user;
        if ((val16 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12010008, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val16, dest);
            Write(val16, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        // 12010009 is accepted as a command but has no block, so the field numbers jump from
        // 12010008 to 12010010 here.
        global::noblesse.Request.ChangeNickName val17 = obj.change_nick_name;
        if ((val17 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12010010, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val17, dest);
            Write(val17, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.AddPlayerSkill val18 = obj.add_player_skill;
        if ((val18 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12010011, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val18, dest);
            Write(val18, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.ChangePlayerSkill val19 = obj.change_player_skill;
        if ((val19 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12010012, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val19, dest);
            Write(val19, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.InvenExtend val20 = obj.inven_extend;
        if ((val20 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12010013, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val20, dest);
            Write(val20, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        // In the 1202 group only 12020001, 12020003 and 12020004 carry payloads; command 12020002
        // has none.
        global::noblesse.Request.GetPostItem val21 = obj.get_post_item;
        if ((val21 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12020001, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val21, dest);
            Write(val21, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.GetPostChoiceItem val22 = obj.get_post_choice_item;
        if ((val22 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12020003, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val22, dest);
            Write(val22, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.GetPostImproveItem val23 = obj.get_post_improve_item;
        if ((val23 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12020004, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val23, dest);
            Write(val23, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        // event_quest_reward, written as field 12030004, is the only payload in the 1203 group.
        // Commands 12030001 to 12030003 go out with no payload field.
        global::noblesse.Request.EventQuestReward val24 = obj.event_quest_reward;
        if ((val24 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12030004, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val24, dest);
            Write(val24, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        // 12040001 to 12040003 have payload blocks; the accepted commands 12040004 and 12040005 do
        // not.
        global::noblesse.Request.GetQuestList val25 = obj.get_quest_list;
        if ((val25 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12040001, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val25, dest);
            Write(val25, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.QuestReward val26 = obj.quest_reward;
        if ((val26 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12040002, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val26, dest);
            Write(val26, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.AccessReward val27 = obj.access_reward;
        if ((val27 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12040003, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val27, dest);
            Write(val27, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        // The 1205 group starts at 12050002; the accepted command 12050001 has no payload block.
        global::noblesse.Request.CollectionReward val28 = obj.collection_reward;
        if ((val28 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12050002, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val28, dest);
            Write(val28, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.SetCollection val29 = obj.set_collection;
        if ((val29 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12050003, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val29, dest);
            Write(val29, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        // All five values from 12070001 to 12070005 have a matching block. Worked example: take
        // command 12070001, serial 5, a 16-byte session_id and a get_friend_list whose nested
        // Write produces no bytes. Together they come to 5 + 2 + 18 + (4 + 1) = 30 bytes before
        // any extension data.
        global::noblesse.Request.GetFriendList val30 = obj.get_friend_list;
        if ((val30 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12070001, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val30, dest);
            Write(val30, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.FindFriendName val31 = obj.find_friend_name;
        if ((val31 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12070002, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val31, dest);
            Write(val31, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.FriendCommand val32 = obj.friend_command;
        if ((val32 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12070003, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val32, dest);
            Write(val32, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.SendFriendPoint val33 = obj.send_friend_point;
        if ((val33 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12070004, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val33, dest);
            Write(val33, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.GetLastLoginUpdate val34 = obj.get_last_login_update;
        if ((val34 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12070005, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val34, dest);
            Write(val34, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        // In the 1301 group, 13010011 and 13010014 are accepted commands without payload blocks,
        // so the field numbers below skip them.
        global::noblesse.Request.HeroCompose val35 = obj.hero_compose;
        if ((val35 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13010001, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val35, dest);
            Write(val35, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        // The cost of a block grows with its body. A body under 128 bytes needs one length byte,
        // so a 100-byte hero_enchant costs 4 + 1 + 100 = 105. A 200-byte body needs a 2-byte
        // length, so it costs 4 + 2 + 200 = 206.
        global::noblesse.Request.HeroEnchant val36 = obj.hero_enchant;
        if ((val36 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13010002, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val36, dest);
            Write(val36, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.HeroEvolution val37 = obj.hero_evolution;
        if ((val37 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13010003, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val37, dest);
            Write(val37, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.HeroRemodeling val38 = obj.hero_remodeling;
        if ((val38 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13010004, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val38, dest);
            Write(val38, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.HeroSkillEnchant val39 = obj.hero_skill_enchant;
        if ((val39 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13010005, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val39, dest);
            Write(val39, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.HeroTranscend val40 = obj.hero_transcend;
        if ((val40 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13010006, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val40, dest);
            Write(val40, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.HeroWake val41 = obj.hero_wake;
        if ((val41 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13010007, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val41, dest);
            Write(val41, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.TeamSetting val42 = obj.team_setting;
        if ((val42 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13010008, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val42, dest);
            Write(val42, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.DeleteTeamAll val43 = obj.delete_team_all;
        if ((val43 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13010009, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val43, dest);
            Write(val43, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        // val44 here is still the shared token declared before the first payload; the payload
        // local in this block is val45.
        global::noblesse.Request.RemodelingChange val45 = obj.remodeling_change;
        if ((val45 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13010010, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val45, dest);
            Write(val45, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.TranscendingLimits val46 = obj.transcending_limits;
        if ((val46 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13010012, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val46, dest);
            Write(val46, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.CombinationHero val47 = obj.combination_hero;
        if ((val47 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13010013, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val47, dest);
            Write(val47, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.CostumeWear val48 = obj.costume_wear;
        if ((val48 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13010015, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val48, dest);
            Write(val48, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.SetHeroCostume val49 = obj.set_hero_costume;
        if ((val49 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13010016, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val49, dest);
            Write(val49, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        // Every accepted command from 13020001 to 13020003 and from 13030001 to 13030009 has a
        // block, so all values in those two groups can carry a payload.
        global::noblesse.Request.ItemLock val50 = obj.item_lock;
        if ((val50 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13020001, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val50, dest);
            Write(val50, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.SellItem val51 = obj.sell_item;
        if ((val51 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13020002, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val51, dest);
            Write(val51, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.CharacterDecomposition val52 = obj.character_decomposition;
        if ((val52 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13020003, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val52, dest);
            Write(val52, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.EquipItem val53 = obj.equip_item;
        if ((val53 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13030001, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val53, dest);
            Write(val53, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.EnchantEquipItem val54 = obj.enchant_equip_item;
        if ((val54 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13030002, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val54, dest);
            Write(val54, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.EquipEnchantMain val55 = obj.equip_enchant_main;
        if ((val55 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13030003, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val55, dest);
            Write(val55, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.EquipOptionChange val56 = obj.equip_option_change;
        if ((val56 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13030004, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val56, dest);
            Write(val56, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.EvolutionEquipItem val57 = obj.evolution_equip_item;
        if ((val57 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13030005, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val57, dest);
            Write(val57, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.UpgradeSoulWeapon val58 = obj.upgrade_soul_weapon;
        if ((val58 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13030006, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val58, dest);
            Write(val58, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.ComposeSoulWeapon val59 = obj.compose_soul_weapon;
        if ((val59 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13030007, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val59, dest);
            Write(val59, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.ConvertHeroStone val60 = obj.convert_hero_stone;
        if ((val60 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13030008, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val60, dest);
            Write(val60, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.EquipItemAllRelease val61 = obj.equip_item_all_release;
        if ((val61 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13030009, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val61, dest);
            Write(val61, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        // 15050001 follows 13030009 directly, since neither the switch nor the blocks use any
        // number in between. Both 1505 values have blocks.
        global::noblesse.Request.UseCoupon val62 = obj.use_coupon;
        if ((val62 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(15050001, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val62, dest);
            Write(val62, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.UseFriendSummon val63 = obj.use_friend_summon;
        if ((val63 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(15050002, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val63, dest);
            Write(val63, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        // 16010001 to 16010003 and 16020001 to 16020004 all have payload blocks.
        global::noblesse.Request.TutorialStageStart val64 = obj.tutorial_stage_start;
        if ((val64 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(16010001, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val64, dest);
            Write(val64, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.TutorialStageEnd val65 = obj.tutorial_stage_end;
        if ((val65 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(16010002, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val65, dest);
            Write(val65, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.SetTutorialLv val66 = obj.set_tutorial_lv;
        if ((val66 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(16010003, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val66, dest);
            Write(val66, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.StartStoryStage val67 = obj.start_story_stage;
        if ((val67 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(16020001, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val67, dest);
            Write(val67, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.EndStoryStage val68 = obj.end_story_stage;
        if ((val68 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(16020002, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val68, dest);
            Write(val68, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.ClearStageList val69 = obj.clear_stage_list;
        if ((val69 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(16020003, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val69, dest);
            Write(val69, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.StoryStartReward val70 = obj.story_star_reward;
        if ((val70 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(16020004, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val70, dest);
            Write(val70, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        // 16030001 and 16030002 both have blocks.
        global::noblesse.Request.StartDailyDungeon val71 = obj.start_daily_dungeon;
        if ((val71 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(16030001, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val71, dest);
            Write(val71, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.EndDailyDungeon val72 = obj.end_daily_dungeon;
        if ((val72 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(16030002, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val72, dest);
            Write(val72, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.StartWaveDungeon val73 = obj.start_wave_dungeon;
        if ((val73 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(16040001, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val73, dest);
            Write(val73, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.EndWaveDungeon val74 = obj.end_wave_dungeon;
        if ((val74 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(16040002, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val74, dest);
            Write(val74, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.WakeChange val75 = obj.wake_change;
        if ((val75 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(16040003, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val75, dest);
            Write(val75, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.WaveDungeonInfo val76 = obj.wave_dungeon_info;
        if ((val76 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(16040004, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val76, dest);
            Write(val76, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.WaveDungeonSave val77 = obj.wave_dungeon_save;
        if ((val77 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(16040005, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val77, dest);
            Write(val77, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        // Blocks in the 1604 group exist for 16040001 to 16040005 and for 16040008. Commands
        // 16040006 and 16040007 have none, which is why numbering jumps at wave_ranking_list.
        global::noblesse.Request.WaveRankingList val78 = obj.wave_ranking_list;
        if ((val78 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(16040008, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val78, dest);
            Write(val78, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.StartTowerDungeon val79 = obj.start_tower_dungeon;
        if ((val79 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(16050001, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val79, dest);
            Write(val79, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.EndTowerDungeon val80 = obj.end_tower_dungeon;
        if ((val80 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(16050002, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val80, dest);
            Write(val80, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        // The accepted command 16060003 has no block after these two.
        global::noblesse.Request.StartSecretDungeon val81 = obj.start_secret_dungeon;
        if ((val81 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(16060001, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val81, dest);
            Write(val81, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.EndSecretDungeon val82 = obj.end_secret_dungeon;
        if ((val82 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(16060002, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val82, dest);
            Write(val82, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        // The 1607 group writes payloads only for 16070001, 16070002, 16070004 and 16070008. The
        // other four accepted values between 16070001 and 16070008 carry none.
        global::noblesse.Request.StartPVP val83 = obj.start_pvp;
        if ((val83 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(16070001, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val83, dest);
            Write(val83, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.EndPVP val84 = obj.end_pvp;
        if ((val84 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(16070002, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val84, dest);
            Write(val84, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.GetPvpList val85 = obj.get_pvp_list;
        if ((val85 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(16070004, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val85, dest);
            Write(val85, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.FriendShipFight val86 = obj.friend_ship_fight;
        if ((val86 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(16070008, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val86, dest);
            Write(val86, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        // 16080001 and 16080002 have blocks, while 16080003 to 16080005 do not. In the output
        // these blocks follow the 1607 group, even though the switch lists the 1608 values near
        // its end.
        global::noblesse.Request.StaminaBattleStart val87 = obj.stamina_battle_start;
        if ((val87 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(16080001, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val87, dest);
            Write(val87, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.StaminaBattleEnd val88 = obj.stamina_battle_end;
        if ((val88 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(16080002, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val88, dest);
            Write(val88, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        // 16090004 has no block, so numbering skips from 16090003 to 16090005.
        global::noblesse.Request.PowerWarfareCombatStart val89 = obj.power_warfare_combat_start;
        if ((val89 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(16090001, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val89, dest);
            Write(val89, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.PowerWarfareCombatEnd val90 = obj.power_warfare_combat_end;
        if ((val90 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(16090002, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val90, dest);
            Write(val90, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.ChoiceOfPowerWarfare val91 = obj.choice_of_power_warfare;
        if ((val91 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(16090003, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val91, dest);
            Write(val91, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.PowerWarfareRank val92 = obj.power_warfare_rank;
        if ((val92 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(16090005, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val92, dest);
            Write(val92, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.PowerWarfareZoneInfo val93 = obj.power_warfare_zone_info;
        if ((val93 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(16090006, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val93, dest);
            Write(val93, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        // The accepted command 16100003 has no block after these two.
        global::noblesse.Request.AdventureStart val94 = obj.adventure_start;
        if ((val94 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(16100001, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val94, dest);
            Write(val94, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.AdventureEnd val95 = obj.adventure_end;
        if ((val95 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(16100002, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val95, dest);
            Write(val95, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        // 18010002 to 18010004 have no blocks, hence the jump from 18010001 to 18010005.
        global::noblesse.Request.CreateGuild val96 = obj.create_guild;
        if ((val96 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(18010001, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val96, dest);
            Write(val96, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.FindGuildInfo val97 = obj.find_guild_info;
        if ((val97 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(18010005, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val97, dest);
            Write(val97, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        // In the 1802 group, the accepted values 18020013, 18020015, 18020016 and 18020019 have no
        // blocks; every other value from 18020001 to 18020018 does.
        global::noblesse.Request.GuildAccept val98 = obj.guild_accept;
        if ((val98 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(18020001, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val98, dest);
            Write(val98, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.GuildAttend val99 = obj.guild_attend;
        if ((val99 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(18020002, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val99, dest);
            Write(val99, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.GuildChangeGrade val100 = obj.guild_change_grade;
        if ((val100 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(18020003, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val100, dest);
            Write(val100, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.GuildDetailInfo val101 = obj.guild_detail_info;
        if ((val101 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(18020004, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val101, dest);
            Write(val101, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.GuildEditJoinOption val102 = obj.guild_edit_join_option;
        if ((val102 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(18020005, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val102, dest);
            Write(val102, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.GuildEmblemChange val103 = obj.guild_emblem_change;
        if ((val103 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(18020006, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val103, dest);
            Write(val103, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.GuildJoin val104 = obj.guild_join;
        if ((val104 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(18020007, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val104, dest);
            Write(val104, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.GuildList val105 = obj.guild_list;
        if ((val105 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(18020008, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val105, dest);
            Write(val105, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.GuildMasterChange val106 = obj.guild_master_change;
        if ((val106 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(18020009, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val106, dest);
            Write(val106, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.GuildMsgEdit val107 = obj.guild_msg_edit;
        if ((val107 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(18020010, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val107, dest);
            Write(val107, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.GuildNameChange val108 = obj.guild_name_change;
        if ((val108 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(18020011, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val108, dest);
            Write(val108, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.GuildNameCheck val109 = obj.guild_name_check;
        if ((val109 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(18020012, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val109, dest);
            Write(val109, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.GuildNotifyEdit val110 = obj.guild_notify_edit;
        if ((val110 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(18020014, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val110, dest);
            Write(val110, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.GuildMemberKick val111 = obj.guild_member_kick;
        if ((val111 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(18020017, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val111, dest);
            Write(val111, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.GuildMemberMsgEdit val112 = obj.guild_member_msg_edit;
        if ((val112 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(18020018, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val112, dest);
            Write(val112, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        // Of 18030001 to 18030008, only 18030006 and 18030008 have blocks. All three 180301xx
        // values that follow do have blocks.
        global::noblesse.Request.GuildBattleDailyLog val113 = obj.guild_battle_daily_log;
        if ((val113 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(18030006, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val113, dest);
            Write(val113, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.SaveGuildBattlePosition val114 = obj.save_guild_battle_position;
        if ((val114 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(18030008, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val114, dest);
            Write(val114, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.GuildBattleMemberCombatStart val115 = obj.guild_battle_member_combat_start;
        if ((val115 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(18030101, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val115, dest);
            Write(val115, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.GuildBattleMemberCombatEnd val116 = obj.guild_battle_member_combat_end;
        if ((val116 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(18030102, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val116, dest);
            Write(val116, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.GuildBattleMemberCombatInfo val117 = obj.guild_battle_member_combat_info;
        if ((val117 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(18030103, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val117, dest);
            Write(val117, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        // In the 1804 group, blocks exist only for 18040001, 18040002 and 18040004; 18040003 and
        // 18040005 to 18040007 carry none.
        global::noblesse.Request.GuildRaidStart val118 = obj.guild_raid_start;
        if ((val118 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(18040001, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val118, dest);
            Write(val118, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.GuildRaidEnd val119 = obj.guild_raid_end;
        if ((val119 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(18040002, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val119, dest);
            Write(val119, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.GuildRaidHeroAdd val120 = obj.guild_raid_hero_add;
        if ((val120 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(18040004, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val120, dest);
            Write(val120, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        // The 1900 group has blocks for 19000001, 19000005 and 19000006, while 19000002 to
        // 19000004 carry none. These are the highest field numbers, so they are written last
        // before extension data.
        global::noblesse.Request.BuyShop val121 = obj.buy_shop;
        if ((val121 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(19000001, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val121, dest);
            Write(val121, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.PackageItemShop val122 = obj.package_item_shop;
        if ((val122 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(19000005, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val122, dest);
            Write(val122, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        global::noblesse.Request.RewardPackageItem val123 = obj.reward_package_item;
        if ((val123 != null))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(19000006, global::ProtoBuf.WireType.String, dest);
            val44 = global::ProtoBuf.ProtoWriter.StartSubItem(val123, dest);
            Write(val123, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(val44, dest);
        }
        // Written after every known field. Extension data holds fields that were read into this
        // object without being mapped to members, so those bytes go out after all numbered fields
        // and fall outside ascending order whenever one of them has a smaller number. The cast
        // requires Request to implement IExtensible; if it does not, an InvalidCastException is
        // thrown after every other field is already in dest.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(((global::ProtoBuf.IExtensible)(obj)), dest);
    }
}
