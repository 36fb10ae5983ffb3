/*
 * Decodes a protobuf-net reader's fields into a noblesse.Request. It either adds to an instance
 * the caller passes or creates one when the first field arrives. Field 1 is an Int32 command that
 * is accepted only if KnownCommandValues holds it. Field 2 is an Int32 serial, and field 3 is
 * bytes appended to session_id. Each large field number carries one nested message inside a
 * length-delimited sub-item, read through StartSubItem, a typed Read overload and then EndSubItem,
 * in that order. Other field numbers are kept as extension data, and the methods share only the
 * read-only command set and the reader's position.
 */
#pragma warning disable CS1591, CS0612, CS3021
using ProtoBuf;
using System;
using System.Collections.Generic;

public sealed partial class noblesse_serializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Field 1 accepts exactly the values in this set, so a Command value the enum declares but
    /// this list omits is still rejected by Read. Order in the initializer doesn't matter, and a
    /// duplicate entry would be dropped by HashSet.Add without throwing. Some listed values, such
    /// as 10000000 and 11000002, never appear as a case label below. When such a number arrives as
    /// a field number rather than as the command value, it ends up in extension data.
    /// </summary>
    private static readonly HashSet<int> KnownCommandValues = new HashSet<int>
    {
        10000000,
        11000001, 11000002, 11000003, 11000004, 11000005,
        11000101, 11000102, 11000103, 11000104, 11000105, 11000106, 11000107,
        19000001, 19000002, 19000003, 19000004, 19000005, 19000006,
        12010001, 12010002, 12010003, 12010004, 12010005, 12010006, 12010007, 12010008, 12010009, 12010010, 12010011, 12010012, 12010013,
        12020001, 12020002, 12020003, 12020004,
        12030001, 12030002, 12030003, 12030004,
        12040001, 12040002, 12040003, 12040004, 12040005,
        12050001, 12050002, 12050003,
        12070001, 12070002, 12070003, 12070004, 12070005,
        13010001, 13010002, 13010003, 13010004, 13010005, 13010006, 13010007, 13010008, 13010009, 13010010, 13010011, 13010012, 13010013, 13010014, 13010015, 13010016,
        13020001, 13020002, 13020003,
        13030001, 13030002, 13030003, 13030004, 13030005, 13030006, 13030007, 13030008, 13030009,
        15050001, 15050002,
        16010001, 16010002, 16010003,
        16020001, 16020002, 16020003, 16020004,
        16030001, 16030002,
        16040001, 16040002, 16040003, 16040004, 16040005, 16040006, 16040007, 16040008,
        16050001, 16050002,
        16060001, 16060002, 16060003,
        16070001, 16070002, 16070003, 16070004, 16070005, 16070006, 16070007, 16070008,
        18010001, 18010002, 18010003, 18010004, 18010005,
        18020001, 18020002, 18020003, 18020004, 18020005, 18020006, 18020007, 18020008, 18020009, 18020010,
        18020011, 18020012, 18020013, 18020014, 18020015, 18020016, 18020017, 18020018, 18020019,
        18030001, 18030002, 18030003, 18030004, 18030005, 18030006, 18030007, 18030008,
        18030101, 18030102, 18030103,
        18040001, 18040002, 18040003, 18040004, 18040005, 18040006, 18040007,
        16080001, 16080002, 16080003, 16080004, 16080005,
        16090001, 16090002, 16090003, 16090004, 16090005, 16090006,
        16100001, 16100002, 16100003,
    };

    /// <summary>
    /// Builds an empty Request and registers it with the reader through NoteObject before any field
    /// is stored on it. Read calls this only where value is still null, so one call to Read creates
    /// at most one Request, and every later field lands on that same instance.
    /// </summary>
    private static noblesse.Request CreateRequest(ProtoBuf.ProtoReader source)
    {
        var created = new noblesse.Request();
        ProtoBuf.ProtoReader.NoteObject(created, source);
        return created;
    }

    /// <summary>
    /// Loops until ReadFieldHeader returns 0, which happens at the end of input or at the limit set
    /// by an enclosing StartSubItem. When the caller passes an instance, fields are written onto
    /// it: scalars seen again overwrite, session_id grows, and nested members are read starting
    /// from their current object. When the caller passes null, a Request is created at the first
    /// field, or after the loop if there were no fields, so the method never returns null.
    /// </summary>
    private static noblesse.Request Read(noblesse.Request value, ProtoBuf.ProtoReader source)
    {
        // Holds the validated command. It is declared outside the loop, but case 1 sets it before
        // each use, and a rejected value throws before it could be stored.
        noblesse.Request.Command command = default;
        int field;
        // Each pass handles one field in whatever order the input sends them, so the same field
        // number may appear several times. The loop stops as soon as no field remains inside the
        // current limit.
        while ((field = source.ReadFieldHeader()) > 0)
        {
            // Scratch value shared by the Int32 reads in cases 1 and 2; it isn't carried from one
            // field to the next.
            int tmp;
            switch (field)
            {
                // Field 1 carries the command code as a raw Int32 that must be checked before it
                // is cast to the enum.
                case 1:
                    // Creating the Request here, as every case does, puts off allocation until a
                    // field actually arrives; input with no fields reaches the fallback after the
                    // loop instead.
                    value ??= CreateRequest(source);
                    tmp = source.ReadInt32();
                    // For example, 12010001 is in the set, so command takes that value. 12010009
                    // is also listed and accepted, even though no case reads field 12010009.
                    // 11000000 isn't listed, so the else branch runs.
                    if (KnownCommandValues.Contains(tmp))
                    {
                        command = (noblesse.Request.Command)tmp;
                    }
                    else
                    {
                        // ThrowEnumException raises a protobuf-net exception naming the enum type
                        // and the bad value. The assignment below is then skipped and the whole
                        // read fails, while an instance the caller passed keeps any fields already
                        // stored on it.
                        source.ThrowEnumException(typeof(noblesse.Request.Command), tmp);
                    }
                    // Each occurrence of field 1 is validated on its own, and a later one
                    // overwrites an earlier one, so the last valid command in the input is the one
                    // kept.
                    value.command = command;
                    break;
                // Field 2 is a plain Int32 serial with no range check; if it appears twice, the
                // second value replaces the first.
                case 2:
                    value ??= CreateRequest(source);
                    tmp = source.ReadInt32();
                    value.serial = tmp;
                    break;
                case 3:
                    value ??= CreateRequest(source);
                    // AppendBytes joins this field's bytes onto the current session_id rather than
                    // replacing it. Two occurrences of field 3 carrying 4 and then 6 bytes leave a
                    // 10-byte array. When session_id starts null, the result is just the new
                    // bytes.
                    var tmpserial_id = ProtoBuf.ProtoReader.AppendBytes(value.session_id, source);
                    // tmpserial_id holds the session_id result despite its name; a null result
                    // leaves the existing array in place.
                    if (tmpserial_id != null)
                    {
                        value.session_id = tmpserial_id;
                    }
                    break;
                // Field 11000001 and every case after it follow the same shape. Each fetches the
                // current member and opens the length-delimited sub-item. It reads the sub-item
                // with the Read overload for that member's type, closes the sub-item, and stores a
                // non-null result on the Request.
                case 11000001:
                    value ??= CreateRequest(source);
                    // The current member, which may be null, is handed to the nested read as its
                    // starting object, just as this method receives value.
                    var tmpcheck_version = value.check_version;
                    // StartSubItem reads the length prefix and narrows the reader's limit to the
                    // nested message. The returned token remembers the outer limit so it can be
                    // put back.
                    var token_check_version = ProtoBuf.ProtoReader.StartSubItem(source);
                    // The compiler picks this Read overload from the static type of check_version,
                    // so changing that member's type changes which reader runs here. Inside that
                    // call, ReadFieldHeader returns 0 at the narrowed limit, so only the nested
                    // message's fields are consumed.
                    var tmpcheck_versionObj = Read(tmpcheck_version, source);
                    // EndSubItem must receive the token from the matching StartSubItem. It
                    // restores the Request-level limit so the outer while loop can go on to the
                    // next top-level field. Skipping it or swapping tokens would leave the reader
                    // confined to the sub-item's bounds.
                    ProtoBuf.ProtoReader.EndSubItem(token_check_version, source);
                    var tmp11000001 = tmpcheck_versionObj;
                    // A null result leaves check_version as it was; a non-null one is assigned,
                    // which changes nothing when it is the same object that was passed in.
                    if (tmp11000001 != null)
                    {
                        value.check_version = tmp11000001;
                    }
                    break;
                // Field 11000003 fills login_user. 11000002, listed between 11000001 and 11000003
                // in KnownCommandValues, has no case of its own, so that field number goes to the
                // default branch.
                case 11000003:
                    value ??= CreateRequest(source);
                    var tmplogin_user = value.login_user;
                    var token_login_user = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmplogin_userObj = Read(tmplogin_user, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_login_user, source);
                    var tmp11000003 = tmplogin_userObj;
                    if (tmp11000003 != null)
                    {
                        value.login_user = tmp11000003;
                    }
                    break;
                // register_user follows the same pattern. If field 11000004 arrives twice, the
                // second nested read starts from the object the first one stored.
                case 11000004:
                    value ??= CreateRequest(source);
                    var tmpregister_user = value.register_user;
                    var token_register_user = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpregister_userObj = Read(tmpregister_user, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_register_user, source);
                    var tmp11000004 = tmpregister_userObj;
                    if (tmp11000004 != null)
                    {
                        value.register_user = tmp11000004;
                    }
                    break;
                // direct_login is read from field 11000005; its token is local to this case, so
                // each StartSubItem here pairs with exactly one EndSubItem before break.
                case 11000005:
                    value ??= CreateRequest(source);
                    var tmpdirect_login = value.direct_login;
                    var token_direct_login = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpdirect_loginObj = Read(tmpdirect_login, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_direct_login, source);
                    var tmp11000005 = tmpdirect_loginObj;
                    if (tmp11000005 != null)
                    {
                        value.direct_login = tmp11000005;
                    }
                    break;
                // Of the listed 11000101 to 11000107 range, only 11000102 has a case, filling
                // get_inventory. The other six numbers fall to the default branch as extension
                // data.
                case 11000102:
                    value ??= CreateRequest(source);
                    var tmpget_inventory = value.get_inventory;
                    var token_get_inventory = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpget_inventoryObj = Read(tmpget_inventory, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_get_inventory, source);
                    var tmp11000102 = tmpget_inventoryObj;
                    if (tmp11000102 != null)
                    {
                        value.get_inventory = tmp11000102;
                    }
                    break;
                // find_account_info opens the 12010001 to 12010013 block, in which every listed
                // number has a case except 12010009.
                case 12010001:
                    value ??= CreateRequest(source);
                    var tmpfind_account_info = value.find_account_info;
                    var token_find_account_info = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpfind_account_infoObj = Read(tmpfind_account_info, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_find_account_info, source);
                    var tmp12010001 = tmpfind_account_infoObj;
                    if (tmp12010001 != null)
                    {
                        value.find_account_info = tmp12010001;
                    }
                    break;
                // visit_user changes only when the nested read for field 12010002 yields an
                // object; otherwise the earlier value stands.
                case 12010002:
                    value ??= CreateRequest(source);
                    var tmpvisit_user = value.visit_user;
                    var token_visit_user = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpvisit_userObj = Read(tmpvisit_user, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_visit_user, source);
                    var tmp12010002 = tmpvisit_userObj;
                    if (tmp12010002 != null)
                    {
                        value.visit_user = tmp12010002;
                    }
                    break;
                // Field 12010003 goes to profile_memo. EndSubItem runs only after the nested Read
                // returns, because that Read relies on the narrowed limit to know where the
                // sub-message stops.
                case 12010003:
                    value ??= CreateRequest(source);
                    var tmpprofile_memo = value.profile_memo;
                    var token_profile_memo = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpprofile_memoObj = Read(tmpprofile_memo, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_profile_memo, source);
                    var tmp12010003 = tmpprofile_memoObj;
                    if (tmp12010003 != null)
                    {
                        value.profile_memo = tmp12010003;
                    }
                    break;
                // get_profile_info from field 12010004; a malformed length prefix makes
                // StartSubItem or the nested read throw, and the Request keeps whatever earlier
                // fields stored.
                case 12010004:
                    value ??= CreateRequest(source);
                    var tmpget_profile_info = value.get_profile_info;
                    var token_get_profile_info = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpget_profile_infoObj = Read(tmpget_profile_info, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_get_profile_info, source);
                    var tmp12010004 = tmpget_profile_infoObj;
                    if (tmp12010004 != null)
                    {
                        value.get_profile_info = tmp12010004;
                    }
                    break;
                // hall_of_fame from field 12010005; like its neighbours it is a single message
                // member, and a repeat overwrites the member only with a non-null result.
                case 12010005:
                    value ??= CreateRequest(source);
                    var tmphall_of_fame = value.hall_of_fame;
                    var token_hall_of_fame = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmphall_of_fameObj = Read(tmphall_of_fame, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_hall_of_fame, source);
                    var tmp12010005 = tmphall_of_fameObj;
                    if (tmp12010005 != null)
                    {
                        value.hall_of_fame = tmp12010005;
                    }
                    break;
                // account_link from field 12010006, read through the overload matching that
                // member's type.
                case 12010006:
                    value ??= CreateRequest(source);
                    var tmpaccount_link = value.account_link;
                    var token_account_link = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpaccount_linkObj = Read(tmpaccount_link, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_account_link, source);
                    var tmp12010006 = tmpaccount_linkObj;
                    if (tmp12010006 != null)
                    {
                        value.account_link = tmp12010006;
                    }
                    break;
                // with_draw_user from field 12010007; it and cancel_with_draw_user below are
                // separate members, each filled only by its own field number.
                case 12010007:
                    value ??= CreateRequest(source);
                    var tmpwith_draw_user = value.with_draw_user;
                    var token_with_draw_user = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpwith_draw_userObj = Read(tmpwith_draw_user, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_with_draw_user, source);
                    var tmp12010007 = tmpwith_draw_userObj;
                    if (tmp12010007 != null)
                    {
                        value.with_draw_user = tmp12010007;
                    }
                    break;
                // cancel_with_draw_user from field 12010008; the next case jumps to 12010010.
                case 12010008:
                    value ??= CreateRequest(source);
                    var tmpcancel_with_draw_user = value.cancel_with_draw_user;
                    var token_cancel_with_draw_user = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpcancel_with_draw_userObj = Read(tmpcancel_with_draw_user, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_cancel_with_draw_user, source);
                    var tmp12010008 = tmpcancel_with_draw_userObj;
                    if (tmp12010008 != null)
                    {
                        value.cancel_with_draw_user = tmp12010008;
                    }
                    break;
                // change_nick_name comes from field 12010010. A field numbered 12010009, though
                // accepted as a command value, has no case here and is kept as extension data.
                case 12010010:
                    value ??= CreateRequest(source);
                    var tmpchange_nick_name = value.change_nick_name;
                    var token_change_nick_name = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpchange_nick_nameObj = Read(tmpchange_nick_name, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_change_nick_name, source);
                    var tmp12010010 = tmpchange_nick_nameObj;
                    if (tmp12010010 != null)
                    {
                        value.change_nick_name = tmp12010010;
                    }
                    break;
                // add_player_skill from field 12010011; it and change_player_skill below are read
                // independently even when both appear in one Request.
                case 12010011:
                    value ??= CreateRequest(source);
                    var tmpadd_player_skill = value.add_player_skill;
                    var token_add_player_skill = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpadd_player_skillObj = Read(tmpadd_player_skill, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_add_player_skill, source);
                    var tmp12010011 = tmpadd_player_skillObj;
                    if (tmp12010011 != null)
                    {
                        value.add_player_skill = tmp12010011;
                    }
                    break;
                // change_player_skill from field 12010012, with the same null-keeps-existing rule.
                case 12010012:
                    value ??= CreateRequest(source);
                    var tmpchange_player_skill = value.change_player_skill;
                    var token_change_player_skill = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpchange_player_skillObj = Read(tmpchange_player_skill, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_change_player_skill, source);
                    var tmp12010012 = tmpchange_player_skillObj;
                    if (tmp12010012 != null)
                    {
                        value.change_player_skill = tmp12010012;
                    }
                    break;
                // inven_extend from field 12010013, the last of the 1201xxxx cases.
                case 12010013:
                    value ??= CreateRequest(source);
                    var tmpinven_extend = value.inven_extend;
                    var token_inven_extend = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpinven_extendObj = Read(tmpinven_extend, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_inven_extend, source);
                    var tmp12010013 = tmpinven_extendObj;
                    if (tmp12010013 != null)
                    {
                        value.inven_extend = tmp12010013;
                    }
                    break;
                // get_post_item from field 12020001. The listed 12020002 has no case, so the next
                // case is 12020003.
                case 12020001:
                    value ??= CreateRequest(source);
                    var tmpget_post_item = value.get_post_item;
                    var token_get_post_item = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpget_post_itemObj = Read(tmpget_post_item, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_get_post_item, source);
                    var tmp12020001 = tmpget_post_itemObj;
                    if (tmp12020001 != null)
                    {
                        value.get_post_item = tmp12020001;
                    }
                    break;
                // get_post_choice_item from field 12020003; a field numbered 12020002 falls
                // through to the default branch.
                case 12020003:
                    value ??= CreateRequest(source);
                    var tmpget_post_choice_item = value.get_post_choice_item;
                    var token_get_post_choice_item = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpget_post_choice_itemObj = Read(tmpget_post_choice_item, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_get_post_choice_item, source);
                    var tmp12020003 = tmpget_post_choice_itemObj;
                    if (tmp12020003 != null)
                    {
                        value.get_post_choice_item = tmp12020003;
                    }
                    break;
                // get_post_improve_item from field 12020004 closes the 1202xxxx cases.
                case 12020004:
                    value ??= CreateRequest(source);
                    var tmpget_post_improve_item = value.get_post_improve_item;
                    var token_get_post_improve_item = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpget_post_improve_itemObj = Read(tmpget_post_improve_item, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_get_post_improve_item, source);
                    var tmp12020004 = tmpget_post_improve_itemObj;
                    if (tmp12020004 != null)
                    {
                        value.get_post_improve_item = tmp12020004;
                    }
                    break;
                // Only 12030004 of the listed 12030001 to 12030004 has a case, filling
                // event_quest_reward. The first three numbers become extension data if they arrive
                // as field numbers.
                case 12030004:
                    value ??= CreateRequest(source);
                    var tmpevent_quest_reward = value.event_quest_reward;
                    var token_event_quest_reward = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpevent_quest_rewardObj = Read(tmpevent_quest_reward, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_event_quest_reward, source);
                    var tmp12030004 = tmpevent_quest_rewardObj;
                    if (tmp12030004 != null)
                    {
                        value.event_quest_reward = tmp12030004;
                    }
                    break;
                // get_quest_list from field 12040001 starts a block covering 12040001 to 12040003.
                // The listed 12040004 and 12040005 have no case.
                case 12040001:
                    value ??= CreateRequest(source);
                    var tmpget_quest_list = value.get_quest_list;
                    var token_get_quest_list = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpget_quest_listObj = Read(tmpget_quest_list, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_get_quest_list, source);
                    var tmp12040001 = tmpget_quest_listObj;
                    if (tmp12040001 != null)
                    {
                        value.get_quest_list = tmp12040001;
                    }
                    break;
                // quest_reward from field 12040002; it is distinct from event_quest_reward above,
                // which uses field 12030004.
                case 12040002:
                    value ??= CreateRequest(source);
                    var tmpquest_reward = value.quest_reward;
                    var token_quest_reward = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpquest_rewardObj = Read(tmpquest_reward, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_quest_reward, source);
                    var tmp12040002 = tmpquest_rewardObj;
                    if (tmp12040002 != null)
                    {
                        value.quest_reward = tmp12040002;
                    }
                    break;
                // access_reward from field 12040003 is the last 1204xxxx case; fields 12040004 and
                // 12040005 go to default.
                case 12040003:
                    value ??= CreateRequest(source);
                    var tmpaccess_reward = value.access_reward;
                    var token_access_reward = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpaccess_rewardObj = Read(tmpaccess_reward, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_access_reward, source);
                    var tmp12040003 = tmpaccess_rewardObj;
                    if (tmp12040003 != null)
                    {
                        value.access_reward = tmp12040003;
                    }
                    break;
                // collection_reward comes from field 12050002. The listed 12050001 has no case and
                // is kept as extension data.
                case 12050002:
                    value ??= CreateRequest(source);
                    var tmpcollection_reward = value.collection_reward;
                    var token_collection_reward = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpcollection_rewardObj = Read(tmpcollection_reward, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_collection_reward, source);
                    var tmp12050002 = tmpcollection_rewardObj;
                    if (tmp12050002 != null)
                    {
                        value.collection_reward = tmp12050002;
                    }
                    break;
                // set_collection from field 12050003.
                case 12050003:
                    value ??= CreateRequest(source);
                    var tmpset_collection = value.set_collection;
                    var token_set_collection = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpset_collectionObj = Read(tmpset_collection, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_set_collection, source);
                    var tmp12050003 = tmpset_collectionObj;
                    if (tmp12050003 != null)
                    {
                        value.set_collection = tmp12050003;
                    }
                    break;
                // get_friend_list from field 12070001 begins the 12070001 to 12070005 block, in
                // which every listed number has a case.
                case 12070001:
                    value ??= CreateRequest(source);
                    var tmpget_friend_list = value.get_friend_list;
                    var token_get_friend_list = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpget_friend_listObj = Read(tmpget_friend_list, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_get_friend_list, source);
                    var tmp12070001 = tmpget_friend_listObj;
                    if (tmp12070001 != null)
                    {
                        value.get_friend_list = tmp12070001;
                    }
                    break;
                // find_friend_name from field 12070002, assigned only when the nested read returns
                // an object.
                case 12070002:
                    value ??= CreateRequest(source);
                    var tmpfind_friend_name = value.find_friend_name;
                    var token_find_friend_name = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpfind_friend_nameObj = Read(tmpfind_friend_name, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_find_friend_name, source);
                    var tmp12070002 = tmpfind_friend_nameObj;
                    if (tmp12070002 != null)
                    {
                        value.find_friend_name = tmp12070002;
                    }
                    break;
                // friend_command from field 12070003; it is a nested message member and is
                // separate from the top-level command in field 1.
                case 12070003:
                    value ??= CreateRequest(source);
                    var tmpfriend_command = value.friend_command;
                    var token_friend_command = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpfriend_commandObj = Read(tmpfriend_command, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_friend_command, source);
                    var tmp12070003 = tmpfriend_commandObj;
                    if (tmp12070003 != null)
                    {
                        value.friend_command = tmp12070003;
                    }
                    break;
                // send_friend_point from field 12070004.
                case 12070004:
                    value ??= CreateRequest(source);
                    var tmpsend_friend_point = value.send_friend_point;
                    var token_send_friend_point = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpsend_friend_pointObj = Read(tmpsend_friend_point, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_send_friend_point, source);
                    var tmp12070004 = tmpsend_friend_pointObj;
                    if (tmp12070004 != null)
                    {
                        value.send_friend_point = tmp12070004;
                    }
                    break;
                // get_last_login_update from field 12070005 ends the 1207xxxx cases.
                case 12070005:
                    value ??= CreateRequest(source);
                    var tmpget_last_login_update = value.get_last_login_update;
                    var token_get_last_login_update = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpget_last_login_updateObj = Read(tmpget_last_login_update, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_get_last_login_update, source);
                    var tmp12070005 = tmpget_last_login_updateObj;
                    if (tmp12070005 != null)
                    {
                        value.get_last_login_update = tmp12070005;
                    }
                    break;
                // hero_compose from field 13010001 opens the 13010001 to 13010016 block. Within
                // it, 13010011 and 13010014 are listed but have no case.
                case 13010001:
                    value ??= CreateRequest(source);
                    var tmphero_compose = value.hero_compose;
                    var token_hero_compose = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmphero_composeObj = Read(tmphero_compose, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_hero_compose, source);
                    var tmp13010001 = tmphero_composeObj;
                    if (tmp13010001 != null)
                    {
                        value.hero_compose = tmp13010001;
                    }
                    break;
                // hero_enchant from field 13010002; its sub-item bounds are restored before the
                // next top-level header is read.
                case 13010002:
                    value ??= CreateRequest(source);
                    var tmphero_enchant = value.hero_enchant;
                    var token_hero_enchant = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmphero_enchantObj = Read(tmphero_enchant, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_hero_enchant, source);
                    var tmp13010002 = tmphero_enchantObj;
                    if (tmp13010002 != null)
                    {
                        value.hero_enchant = tmp13010002;
                    }
                    break;
                // hero_evolution from field 13010003.
                case 13010003:
                    value ??= CreateRequest(source);
                    var tmphero_evolution = value.hero_evolution;
                    var token_hero_evolution = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmphero_evolutionObj = Read(tmphero_evolution, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_hero_evolution, source);
                    var tmp13010003 = tmphero_evolutionObj;
                    if (tmp13010003 != null)
                    {
                        value.hero_evolution = tmp13010003;
                    }
                    break;
                // hero_remodeling from field 13010004; remodeling_change further down uses field
                // 13010010 and is a different member.
                case 13010004:
                    value ??= CreateRequest(source);
                    var tmphero_remodeling = value.hero_remodeling;
                    var token_hero_remodeling = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmphero_remodelingObj = Read(tmphero_remodeling, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_hero_remodeling, source);
                    var tmp13010004 = tmphero_remodelingObj;
                    if (tmp13010004 != null)
                    {
                        value.hero_remodeling = tmp13010004;
                    }
                    break;
                // hero_skill_enchant from field 13010005.
                case 13010005:
                    value ??= CreateRequest(source);
                    var tmphero_skill_enchant = value.hero_skill_enchant;
                    var token_hero_skill_enchant = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmphero_skill_enchantObj = Read(tmphero_skill_enchant, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_hero_skill_enchant, source);
                    var tmp13010005 = tmphero_skill_enchantObj;
                    if (tmp13010005 != null)
                    {
                        value.hero_skill_enchant = tmp13010005;
                    }
                    break;
                // hero_transcend from field 13010006; transcending_limits uses 13010012 and is
                // read separately.
                case 13010006:
                    value ??= CreateRequest(source);
                    var tmphero_transcend = value.hero_transcend;
                    var token_hero_transcend = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmphero_transcendObj = Read(tmphero_transcend, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_hero_transcend, source);
                    var tmp13010006 = tmphero_transcendObj;
                    if (tmp13010006 != null)
                    {
                        value.hero_transcend = tmp13010006;
                    }
                    break;
                // hero_wake from field 13010007.
                case 13010007:
                    value ??= CreateRequest(source);
                    var tmphero_wake = value.hero_wake;
                    var token_hero_wake = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmphero_wakeObj = Read(tmphero_wake, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_hero_wake, source);
                    var tmp13010007 = tmphero_wakeObj;
                    if (tmp13010007 != null)
                    {
                        value.hero_wake = tmp13010007;
                    }
                    break;
                // team_setting from field 13010008; a repeat starts the nested read from the
                // team_setting object stored by the first occurrence.
                case 13010008:
                    value ??= CreateRequest(source);
                    var tmpteam_setting = value.team_setting;
                    var token_team_setting = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpteam_settingObj = Read(tmpteam_setting, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_team_setting, source);
                    var tmp13010008 = tmpteam_settingObj;
                    if (tmp13010008 != null)
                    {
                        value.team_setting = tmp13010008;
                    }
                    break;
                // delete_team_all from field 13010009.
                case 13010009:
                    value ??= CreateRequest(source);
                    var tmpdelete_team_all = value.delete_team_all;
                    var token_delete_team_all = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpdelete_team_allObj = Read(tmpdelete_team_all, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_delete_team_all, source);
                    var tmp13010009 = tmpdelete_team_allObj;
                    if (tmp13010009 != null)
                    {
                        value.delete_team_all = tmp13010009;
                    }
                    break;
                // remodeling_change from field 13010010; the next case skips the listed 13010011,
                // which goes to default.
                case 13010010:
                    value ??= CreateRequest(source);
                    var tmpremodeling_change = value.remodeling_change;
                    var token_remodeling_change = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpremodeling_changeObj = Read(tmpremodeling_change, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_remodeling_change, source);
                    var tmp13010010 = tmpremodeling_changeObj;
                    if (tmp13010010 != null)
                    {
                        value.remodeling_change = tmp13010010;
                    }
                    break;
                // transcending_limits comes from field 13010012. A field numbered 13010011 has no
                // case and is kept as extension data.
                case 13010012:
                    value ??= CreateRequest(source);
                    var tmptranscending_limits = value.transcending_limits;
                    var token_transcending_limits = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmptranscending_limitsObj = Read(tmptranscending_limits, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_transcending_limits, source);
                    var tmp13010012 = tmptranscending_limitsObj;
                    if (tmp13010012 != null)
                    {
                        value.transcending_limits = tmp13010012;
                    }
                    break;
                // combination_hero from field 13010013; the next case skips the listed 13010014.
                case 13010013:
                    value ??= CreateRequest(source);
                    var tmpcombination_hero = value.combination_hero;
                    var token_combination_hero = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpcombination_heroObj = Read(tmpcombination_hero, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_combination_hero, source);
                    var tmp13010013 = tmpcombination_heroObj;
                    if (tmp13010013 != null)
                    {
                        value.combination_hero = tmp13010013;
                    }
                    break;
                // costume_wear comes from field 13010015. A field numbered 13010014 lands in the
                // default branch.
                case 13010015:
                    value ??= CreateRequest(source);
                    var tmpcostume_wear = value.costume_wear;
                    var token_costume_wear = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpcostume_wearObj = Read(tmpcostume_wear, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_costume_wear, source);
                    var tmp13010015 = tmpcostume_wearObj;
                    if (tmp13010015 != null)
                    {
                        value.costume_wear = tmp13010015;
                    }
                    break;
                // set_hero_costume from field 13010016 closes the 1301xxxx cases.
                case 13010016:
                    value ??= CreateRequest(source);
                    var tmpset_hero_costume = value.set_hero_costume;
                    var token_set_hero_costume = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpset_hero_costumeObj = Read(tmpset_hero_costume, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_set_hero_costume, source);
                    var tmp13010016 = tmpset_hero_costumeObj;
                    if (tmp13010016 != null)
                    {
                        value.set_hero_costume = tmp13010016;
                    }
                    break;
                // item_lock from field 13020001; all three listed 1302xxxx numbers have cases.
                case 13020001:
                    value ??= CreateRequest(source);
                    var tmpitem_lock = value.item_lock;
                    var token_item_lock = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpitem_lockObj = Read(tmpitem_lock, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_item_lock, source);
                    var tmp13020001 = tmpitem_lockObj;
                    if (tmp13020001 != null)
                    {
                        value.item_lock = tmp13020001;
                    }
                    break;
                // sell_item from field 13020002.
                case 13020002:
                    value ??= CreateRequest(source);
                    var tmpsell_item = value.sell_item;
                    var token_sell_item = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpsell_itemObj = Read(tmpsell_item, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_sell_item, source);
                    var tmp13020002 = tmpsell_itemObj;
                    if (tmp13020002 != null)
                    {
                        value.sell_item = tmp13020002;
                    }
                    break;
                // character_decomposition from field 13020003.
                case 13020003:
                    value ??= CreateRequest(source);
                    var tmpcharacter_decomposition = value.character_decomposition;
                    var token_character_decomposition = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpcharacter_decompositionObj = Read(tmpcharacter_decomposition, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_character_decomposition, source);
                    var tmp13020003 = tmpcharacter_decompositionObj;
                    if (tmp13020003 != null)
                    {
                        value.character_decomposition = tmp13020003;
                    }
                    break;
                // equip_item from field 13030001 opens the 13030001 to 13030009 block, which has a
                // case for every listed number.
                case 13030001:
                    value ??= CreateRequest(source);
                    var tmpequip_item = value.equip_item;
                    var token_equip_item = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpequip_itemObj = Read(tmpequip_item, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_equip_item, source);
                    var tmp13030001 = tmpequip_itemObj;
                    if (tmp13030001 != null)
                    {
                        value.equip_item = tmp13030001;
                    }
                    break;
                // enchant_equip_item from field 13030002, with the usual rule that only a non-null
                // nested result replaces the member.
                case 13030002:
                    value ??= CreateRequest(source);
                    var tmpenchant_equip_item = value.enchant_equip_item;
                    var token_enchant_equip_item = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpenchant_equip_itemObj = Read(tmpenchant_equip_item, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_enchant_equip_item, source);
                    var tmp13030002 = tmpenchant_equip_itemObj;
                    if (tmp13030002 != null)
                    {
                        value.enchant_equip_item = tmp13030002;
                    }
                    break;
                // equip_enchant_main from field 13030003.
                case 13030003:
                    value ??= CreateRequest(source);
                    var tmpequip_enchant_main = value.equip_enchant_main;
                    var token_equip_enchant_main = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpequip_enchant_mainObj = Read(tmpequip_enchant_main, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_equip_enchant_main, source);
                    var tmp13030003 = tmpequip_enchant_mainObj;
                    if (tmp13030003 != null)
                    {
                        value.equip_enchant_main = tmp13030003;
                    }
                    break;
                // equip_option_change from field 13030004.
                case 13030004:
                    value ??= CreateRequest(source);
                    var tmpequip_option_change = value.equip_option_change;
                    var token_equip_option_change = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpequip_option_changeObj = Read(tmpequip_option_change, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_equip_option_change, source);
                    var tmp13030004 = tmpequip_option_changeObj;
                    if (tmp13030004 != null)
                    {
                        value.equip_option_change = tmp13030004;
                    }
                    break;
                // evolution_equip_item from field 13030005.
                case 13030005:
                    value ??= CreateRequest(source);
                    var tmpevolution_equip_item = value.evolution_equip_item;
                    var token_evolution_equip_item = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpevolution_equip_itemObj = Read(tmpevolution_equip_item, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_evolution_equip_item, source);
                    var tmp13030005 = tmpevolution_equip_itemObj;
                    if (tmp13030005 != null)
                    {
                        value.evolution_equip_item = tmp13030005;
                    }
                    break;
                // upgrade_soul_weapon from field 13030006; it and compose_soul_weapon below are
                // separate members with separate field numbers.
                case 13030006:
                    value ??= CreateRequest(source);
                    var tmpupgrade_soul_weapon = value.upgrade_soul_weapon;
                    var token_upgrade_soul_weapon = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpupgrade_soul_weaponObj = Read(tmpupgrade_soul_weapon, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_upgrade_soul_weapon, source);
                    var tmp13030006 = tmpupgrade_soul_weaponObj;
                    if (tmp13030006 != null)
                    {
                        value.upgrade_soul_weapon = tmp13030006;
                    }
                    break;
                // compose_soul_weapon from field 13030007.
                case 13030007:
                    value ??= CreateRequest(source);
                    var tmpcompose_soul_weapon = value.compose_soul_weapon;
                    var token_compose_soul_weapon = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpcompose_soul_weaponObj = Read(tmpcompose_soul_weapon, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_compose_soul_weapon, source);
                    var tmp13030007 = tmpcompose_soul_weaponObj;
                    if (tmp13030007 != null)
                    {
                        value.compose_soul_weapon = tmp13030007;
                    }
                    break;
                // convert_hero_stone from field 13030008.
                case 13030008:
                    value ??= CreateRequest(source);
                    var tmpconvert_hero_stone = value.convert_hero_stone;
                    var token_convert_hero_stone = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpconvert_hero_stoneObj = Read(tmpconvert_hero_stone, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_convert_hero_stone, source);
                    var tmp13030008 = tmpconvert_hero_stoneObj;
                    if (tmp13030008 != null)
                    {
                        value.convert_hero_stone = tmp13030008;
                    }
                    break;
                // equip_item_all_release from field 13030009 closes the 1303xxxx cases; it is a
                // different member from equip_item at field 13030001.
                case 13030009:
                    value ??= CreateRequest(source);
                    var tmpequip_item_all_release = value.equip_item_all_release;
                    var token_equip_item_all_release = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpequip_item_all_releaseObj = Read(tmpequip_item_all_release, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_equip_item_all_release, source);
                    var tmp13030009 = tmpequip_item_all_releaseObj;
                    if (tmp13030009 != null)
                    {
                        value.equip_item_all_release = tmp13030009;
                    }
                    break;
                // use_coupon from field 15050001; both listed 1505xxxx numbers have cases.
                case 15050001:
                    value ??= CreateRequest(source);
                    var tmpuse_coupon = value.use_coupon;
                    var token_use_coupon = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpuse_couponObj = Read(tmpuse_coupon, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_use_coupon, source);
                    var tmp15050001 = tmpuse_couponObj;
                    if (tmp15050001 != null)
                    {
                        value.use_coupon = tmp15050001;
                    }
                    break;
                // use_friend_summon from field 15050002.
                case 15050002:
                    value ??= CreateRequest(source);
                    var tmpuse_friend_summon = value.use_friend_summon;
                    var token_use_friend_summon = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpuse_friend_summonObj = Read(tmpuse_friend_summon, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_use_friend_summon, source);
                    var tmp15050002 = tmpuse_friend_summonObj;
                    if (tmp15050002 != null)
                    {
                        value.use_friend_summon = tmp15050002;
                    }
                    break;
                // tutorial_stage_start from field 16010001; it and tutorial_stage_end can both be
                // present in one Request, since each case stores only its own member.
                case 16010001:
                    value ??= CreateRequest(source);
                    var tmptutorial_stage_start = value.tutorial_stage_start;
                    var token_tutorial_stage_start = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmptutorial_stage_startObj = Read(tmptutorial_stage_start, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_tutorial_stage_start, source);
                    var tmp16010001 = tmptutorial_stage_startObj;
                    if (tmp16010001 != null)
                    {
                        value.tutorial_stage_start = tmp16010001;
                    }
                    break;
                // tutorial_stage_end from field 16010002.
                case 16010002:
                    value ??= CreateRequest(source);
                    var tmptutorial_stage_end = value.tutorial_stage_end;
                    var token_tutorial_stage_end = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmptutorial_stage_endObj = Read(tmptutorial_stage_end, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_tutorial_stage_end, source);
                    var tmp16010002 = tmptutorial_stage_endObj;
                    if (tmp16010002 != null)
                    {
                        value.tutorial_stage_end = tmp16010002;
                    }
                    break;
                // set_tutorial_lv from field 16010003.
                case 16010003:
                    value ??= CreateRequest(source);
                    var tmpset_tutorial_lv = value.set_tutorial_lv;
                    var token_set_tutorial_lv = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpset_tutorial_lvObj = Read(tmpset_tutorial_lv, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_set_tutorial_lv, source);
                    var tmp16010003 = tmpset_tutorial_lvObj;
                    if (tmp16010003 != null)
                    {
                        value.set_tutorial_lv = tmp16010003;
                    }
                    break;
                // start_story_stage from field 16020001 opens a block in which all four listed
                // 1602xxxx numbers have cases.
                case 16020001:
                    value ??= CreateRequest(source);
                    var tmpstart_story_stage = value.start_story_stage;
                    var token_start_story_stage = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpstart_story_stageObj = Read(tmpstart_story_stage, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_start_story_stage, source);
                    var tmp16020001 = tmpstart_story_stageObj;
                    if (tmp16020001 != null)
                    {
                        value.start_story_stage = tmp16020001;
                    }
                    break;
                // end_story_stage from field 16020002.
                case 16020002:
                    value ??= CreateRequest(source);
                    var tmpend_story_stage = value.end_story_stage;
                    var token_end_story_stage = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpend_story_stageObj = Read(tmpend_story_stage, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_end_story_stage, source);
                    var tmp16020002 = tmpend_story_stageObj;
                    if (tmp16020002 != null)
                    {
                        value.end_story_stage = tmp16020002;
                    }
                    break;
                // clear_stage_list from field 16020003; any entries inside it are read by the
                // nested overload, not by this switch.
                case 16020003:
                    value ??= CreateRequest(source);
                    var tmpclear_stage_list = value.clear_stage_list;
                    var token_clear_stage_list = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpclear_stage_listObj = Read(tmpclear_stage_list, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_clear_stage_list, source);
                    var tmp16020003 = tmpclear_stage_listObj;
                    if (tmp16020003 != null)
                    {
                        value.clear_stage_list = tmp16020003;
                    }
                    break;
                // story_star_reward from field 16020004.
                case 16020004:
                    value ??= CreateRequest(source);
                    var tmpstory_star_reward = value.story_star_reward;
                    var token_story_star_reward = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpstory_star_rewardObj = Read(tmpstory_star_reward, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_story_star_reward, source);
                    var tmp16020004 = tmpstory_star_rewardObj;
                    if (tmp16020004 != null)
                    {
                        value.story_star_reward = tmp16020004;
                    }
                    break;
                // start_daily_dungeon from field 16030001.
                case 16030001:
                    value ??= CreateRequest(source);
                    var tmpstart_daily_dungeon = value.start_daily_dungeon;
                    var token_start_daily_dungeon = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpstart_daily_dungeonObj = Read(tmpstart_daily_dungeon, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_start_daily_dungeon, source);
                    var tmp16030001 = tmpstart_daily_dungeonObj;
                    if (tmp16030001 != null)
                    {
                        value.start_daily_dungeon = tmp16030001;
                    }
                    break;
                // end_daily_dungeon from field 16030002.
                case 16030002:
                    value ??= CreateRequest(source);
                    var tmpend_daily_dungeon = value.end_daily_dungeon;
                    var token_end_daily_dungeon = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpend_daily_dungeonObj = Read(tmpend_daily_dungeon, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_end_daily_dungeon, source);
                    var tmp16030002 = tmpend_daily_dungeonObj;
                    if (tmp16030002 != null)
                    {
                        value.end_daily_dungeon = tmp16030002;
                    }
                    break;
                // start_wave_dungeon from field 16040001. Of the listed 16040001 to 16040008, only
                // 16040006 and 16040007 have no case.
                case 16040001:
                    value ??= CreateRequest(source);
                    var tmpstart_wave_dungeon = value.start_wave_dungeon;
                    var token_start_wave_dungeon = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpstart_wave_dungeonObj = Read(tmpstart_wave_dungeon, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_start_wave_dungeon, source);
                    var tmp16040001 = tmpstart_wave_dungeonObj;
                    if (tmp16040001 != null)
                    {
                        value.start_wave_dungeon = tmp16040001;
                    }
                    break;
                // end_wave_dungeon from field 16040002.
                case 16040002:
                    value ??= CreateRequest(source);
                    var tmpend_wave_dungeon = value.end_wave_dungeon;
                    var token_end_wave_dungeon = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpend_wave_dungeonObj = Read(tmpend_wave_dungeon, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_end_wave_dungeon, source);
                    var tmp16040002 = tmpend_wave_dungeonObj;
                    if (tmp16040002 != null)
                    {
                        value.end_wave_dungeon = tmp16040002;
                    }
                    break;
                // wake_change from field 16040003; it is a different member from hero_wake at
                // field 13010007.
                case 16040003:
                    value ??= CreateRequest(source);
                    var tmpwake_change = value.wake_change;
                    var token_wake_change = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpwake_changeObj = Read(tmpwake_change, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_wake_change, source);
                    var tmp16040003 = tmpwake_changeObj;
                    if (tmp16040003 != null)
                    {
                        value.wake_change = tmp16040003;
                    }
                    break;
                // wave_dungeon_info from field 16040004.
                case 16040004:
                    value ??= CreateRequest(source);
                    var tmpwave_dungeon_info = value.wave_dungeon_info;
                    var token_wave_dungeon_info = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpwave_dungeon_infoObj = Read(tmpwave_dungeon_info, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_wave_dungeon_info, source);
                    var tmp16040004 = tmpwave_dungeon_infoObj;
                    if (tmp16040004 != null)
                    {
                        value.wave_dungeon_info = tmp16040004;
                    }
                    break;
                // wave_dungeon_save from field 16040005; the next case skips the listed 16040006
                // and 16040007.
                case 16040005:
                    value ??= CreateRequest(source);
                    var tmpwave_dungeon_save = value.wave_dungeon_save;
                    var token_wave_dungeon_save = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpwave_dungeon_saveObj = Read(tmpwave_dungeon_save, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_wave_dungeon_save, source);
                    var tmp16040005 = tmpwave_dungeon_saveObj;
                    if (tmp16040005 != null)
                    {
                        value.wave_dungeon_save = tmp16040005;
                    }
                    break;
                // wave_ranking_list comes from field 16040008. Fields 16040006 and 16040007 arrive
                // only as extension data.
                case 16040008:
                    value ??= CreateRequest(source);
                    var tmpwave_ranking_list = value.wave_ranking_list;
                    var token_wave_ranking_list = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpwave_ranking_listObj = Read(tmpwave_ranking_list, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_wave_ranking_list, source);
                    var tmp16040008 = tmpwave_ranking_listObj;
                    if (tmp16040008 != null)
                    {
                        value.wave_ranking_list = tmp16040008;
                    }
                    break;
                // start_tower_dungeon from field 16050001.
                case 16050001:
                    value ??= CreateRequest(source);
                    var tmpstart_tower_dungeon = value.start_tower_dungeon;
                    var token_start_tower_dungeon = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpstart_tower_dungeonObj = Read(tmpstart_tower_dungeon, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_start_tower_dungeon, source);
                    var tmp16050001 = tmpstart_tower_dungeonObj;
                    if (tmp16050001 != null)
                    {
                        value.start_tower_dungeon = tmp16050001;
                    }
                    break;
                // end_tower_dungeon from field 16050002.
                case 16050002:
                    value ??= CreateRequest(source);
                    var tmpend_tower_dungeon = value.end_tower_dungeon;
                    var token_end_tower_dungeon = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpend_tower_dungeonObj = Read(tmpend_tower_dungeon, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_end_tower_dungeon, source);
                    var tmp16050002 = tmpend_tower_dungeonObj;
                    if (tmp16050002 != null)
                    {
                        value.end_tower_dungeon = tmp16050002;
                    }
                    break;
                // start_secret_dungeon from field 16060001. The listed 16060003 has no case.
                case 16060001:
                    value ??= CreateRequest(source);
                    var tmpstart_secret_dungeon = value.start_secret_dungeon;
                    var token_start_secret_dungeon = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpstart_secret_dungeonObj = Read(tmpstart_secret_dungeon, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_start_secret_dungeon, source);
                    var tmp16060001 = tmpstart_secret_dungeonObj;
                    if (tmp16060001 != null)
                    {
                        value.start_secret_dungeon = tmp16060001;
                    }
                    break;
                // end_secret_dungeon from field 16060002; a field numbered 16060003 goes to the
                // default branch.
                case 16060002:
                    value ??= CreateRequest(source);
                    var tmpend_secret_dungeon = value.end_secret_dungeon;
                    var token_end_secret_dungeon = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpend_secret_dungeonObj = Read(tmpend_secret_dungeon, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_end_secret_dungeon, source);
                    var tmp16060002 = tmpend_secret_dungeonObj;
                    if (tmp16060002 != null)
                    {
                        value.end_secret_dungeon = tmp16060002;
                    }
                    break;
                // start_pvp from field 16070001 opens the 1607xxxx cases, which cover only
                // 16070001, 16070002, 16070004 and 16070008.
                case 16070001:
                    value ??= CreateRequest(source);
                    var tmpstart_pvp = value.start_pvp;
                    var token_start_pvp = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpstart_pvpObj = Read(tmpstart_pvp, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_start_pvp, source);
                    var tmp16070001 = tmpstart_pvpObj;
                    if (tmp16070001 != null)
                    {
                        value.start_pvp = tmp16070001;
                    }
                    break;
                // end_pvp from field 16070002; the next case skips the listed 16070003.
                case 16070002:
                    value ??= CreateRequest(source);
                    var tmpend_pvp = value.end_pvp;
                    var token_end_pvp = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpend_pvpObj = Read(tmpend_pvp, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_end_pvp, source);
                    var tmp16070002 = tmpend_pvpObj;
                    if (tmp16070002 != null)
                    {
                        value.end_pvp = tmp16070002;
                    }
                    break;
                // get_pvp_list comes from field 16070004. Fields 16070003, 16070005, 16070006 and
                // 16070007 are kept as extension data.
                case 16070004:
                    value ??= CreateRequest(source);
                    var tmpget_pvp_list = value.get_pvp_list;
                    var token_get_pvp_list = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpget_pvp_listObj = Read(tmpget_pvp_list, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_get_pvp_list, source);
                    var tmp16070004 = tmpget_pvp_listObj;
                    if (tmp16070004 != null)
                    {
                        value.get_pvp_list = tmp16070004;
                    }
                    break;
                // friend_ship_fight from field 16070008; it is the last 1607xxxx case.
                case 16070008:
                    value ??= CreateRequest(source);
                    var tmpfriend_ship_fight = value.friend_ship_fight;
                    var token_friend_ship_fight = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpfriend_ship_fightObj = Read(tmpfriend_ship_fight, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_friend_ship_fight, source);
                    var tmp16070008 = tmpfriend_ship_fightObj;
                    if (tmp16070008 != null)
                    {
                        value.friend_ship_fight = tmp16070008;
                    }
                    break;
                // stamina_battle_start from field 16080001. Its block in KnownCommandValues sits
                // after the 1804xxxx values, which makes no difference to a HashSet.
                case 16080001:
                    value ??= CreateRequest(source);
                    var tmpstamina_battle_start = value.stamina_battle_start;
                    var token_stamina_battle_start = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpstamina_battle_startObj = Read(tmpstamina_battle_start, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_stamina_battle_start, source);
                    var tmp16080001 = tmpstamina_battle_startObj;
                    if (tmp16080001 != null)
                    {
                        value.stamina_battle_start = tmp16080001;
                    }
                    break;
                // stamina_battle_end comes from field 16080002. The listed 16080003 to 16080005
                // have no case and go to default.
                case 16080002:
                    value ??= CreateRequest(source);
                    var tmpstamina_battle_end = value.stamina_battle_end;
                    var token_stamina_battle_end = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpstamina_battle_endObj = Read(tmpstamina_battle_end, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_stamina_battle_end, source);
                    var tmp16080002 = tmpstamina_battle_endObj;
                    if (tmp16080002 != null)
                    {
                        value.stamina_battle_end = tmp16080002;
                    }
                    break;
                // power_warfare_combat_start from field 16090001 opens the 1609xxxx cases, which
                // skip only 16090004.
                case 16090001:
                    value ??= CreateRequest(source);
                    var tmppower_warfare_combat_start = value.power_warfare_combat_start;
                    var token_power_warfare_combat_start = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmppower_warfare_combat_startObj = Read(tmppower_warfare_combat_start, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_power_warfare_combat_start, source);
                    var tmp16090001 = tmppower_warfare_combat_startObj;
                    if (tmp16090001 != null)
                    {
                        value.power_warfare_combat_start = tmp16090001;
                    }
                    break;
                // power_warfare_combat_end from field 16090002.
                case 16090002:
                    value ??= CreateRequest(source);
                    var tmppower_warfare_combat_end = value.power_warfare_combat_end;
                    var token_power_warfare_combat_end = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmppower_warfare_combat_endObj = Read(tmppower_warfare_combat_end, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_power_warfare_combat_end, source);
                    var tmp16090002 = tmppower_warfare_combat_endObj;
                    if (tmp16090002 != null)
                    {
                        value.power_warfare_combat_end = tmp16090002;
                    }
                    break;
                // choice_of_power_warfare from field 16090003; the next case skips the listed
                // 16090004.
                case 16090003:
                    value ??= CreateRequest(source);
                    var tmpchoice_of_power_warfare = value.choice_of_power_warfare;
                    var token_choice_of_power_warfare = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpchoice_of_power_warfareObj = Read(tmpchoice_of_power_warfare, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_choice_of_power_warfare, source);
                    var tmp16090003 = tmpchoice_of_power_warfareObj;
                    if (tmp16090003 != null)
                    {
                        value.choice_of_power_warfare = tmp16090003;
                    }
                    break;
                // power_warfare_rank comes from field 16090005. A field numbered 16090004 lands in
                // extension data.
                case 16090005:
                    value ??= CreateRequest(source);
                    var tmppower_warfare_rank = value.power_warfare_rank;
                    var token_power_warfare_rank = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmppower_warfare_rankObj = Read(tmppower_warfare_rank, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_power_warfare_rank, source);
                    var tmp16090005 = tmppower_warfare_rankObj;
                    if (tmp16090005 != null)
                    {
                        value.power_warfare_rank = tmp16090005;
                    }
                    break;
                // power_warfare_zone_info from field 16090006.
                case 16090006:
                    value ??= CreateRequest(source);
                    var tmppower_warfare_zone_info = value.power_warfare_zone_info;
                    var token_power_warfare_zone_info = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmppower_warfare_zone_infoObj = Read(tmppower_warfare_zone_info, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_power_warfare_zone_info, source);
                    var tmp16090006 = tmppower_warfare_zone_infoObj;
                    if (tmp16090006 != null)
                    {
                        value.power_warfare_zone_info = tmp16090006;
                    }
                    break;
                // adventure_start from field 16100001. The listed 16100003 has no case.
                case 16100001:
                    value ??= CreateRequest(source);
                    var tmpadventure_start = value.adventure_start;
                    var token_adventure_start = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpadventure_startObj = Read(tmpadventure_start, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_adventure_start, source);
                    var tmp16100001 = tmpadventure_startObj;
                    if (tmp16100001 != null)
                    {
                        value.adventure_start = tmp16100001;
                    }
                    break;
                // adventure_end from field 16100002 is the last 16xxxxxx case; field 16100003
                // falls to default.
                case 16100002:
                    value ??= CreateRequest(source);
                    var tmpadventure_end = value.adventure_end;
                    var token_adventure_end = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpadventure_endObj = Read(tmpadventure_end, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_adventure_end, source);
                    var tmp16100002 = tmpadventure_endObj;
                    if (tmp16100002 != null)
                    {
                        value.adventure_end = tmp16100002;
                    }
                    break;
                // create_guild from field 18010001. Of the listed 18010001 to 18010005, only the
                // first and last have cases.
                case 18010001:
                    value ??= CreateRequest(source);
                    var tmpcreate_guild = value.create_guild;
                    var token_create_guild = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpcreate_guildObj = Read(tmpcreate_guild, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_create_guild, source);
                    var tmp18010001 = tmpcreate_guildObj;
                    if (tmp18010001 != null)
                    {
                        value.create_guild = tmp18010001;
                    }
                    break;
                // find_guild_info comes from field 18010005. Fields 18010002 to 18010004 are kept
                // as extension data.
                case 18010005:
                    value ??= CreateRequest(source);
                    var tmpfind_guild_info = value.find_guild_info;
                    var token_find_guild_info = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpfind_guild_infoObj = Read(tmpfind_guild_info, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_find_guild_info, source);
                    var tmp18010005 = tmpfind_guild_infoObj;
                    if (tmp18010005 != null)
                    {
                        value.find_guild_info = tmp18010005;
                    }
                    break;
                // guild_accept from field 18020001 opens the 1802xxxx cases. The listed 18020013,
                // 18020015, 18020016 and 18020019 have no case.
                case 18020001:
                    value ??= CreateRequest(source);
                    var tmpguild_accept = value.guild_accept;
                    var token_guild_accept = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpguild_acceptObj = Read(tmpguild_accept, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_guild_accept, source);
                    var tmp18020001 = tmpguild_acceptObj;
                    if (tmp18020001 != null)
                    {
                        value.guild_accept = tmp18020001;
                    }
                    break;
                // guild_attend from field 18020002.
                case 18020002:
                    value ??= CreateRequest(source);
                    var tmpguild_attend = value.guild_attend;
                    var token_guild_attend = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpguild_attendObj = Read(tmpguild_attend, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_guild_attend, source);
                    var tmp18020002 = tmpguild_attendObj;
                    if (tmp18020002 != null)
                    {
                        value.guild_attend = tmp18020002;
                    }
                    break;
                // guild_change_grade from field 18020003.
                case 18020003:
                    value ??= CreateRequest(source);
                    var tmpguild_change_grade = value.guild_change_grade;
                    var token_guild_change_grade = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpguild_change_gradeObj = Read(tmpguild_change_grade, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_guild_change_grade, source);
                    var tmp18020003 = tmpguild_change_gradeObj;
                    if (tmp18020003 != null)
                    {
                        value.guild_change_grade = tmp18020003;
                    }
                    break;
                // guild_detail_info from field 18020004; it is a different member from
                // find_guild_info at field 18010005.
                case 18020004:
                    value ??= CreateRequest(source);
                    var tmpguild_detail_info = value.guild_detail_info;
                    var token_guild_detail_info = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpguild_detail_infoObj = Read(tmpguild_detail_info, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_guild_detail_info, source);
                    var tmp18020004 = tmpguild_detail_infoObj;
                    if (tmp18020004 != null)
                    {
                        value.guild_detail_info = tmp18020004;
                    }
                    break;
                // guild_edit_join_option from field 18020005.
                case 18020005:
                    value ??= CreateRequest(source);
                    var tmpguild_edit_join_option = value.guild_edit_join_option;
                    var token_guild_edit_join_option = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpguild_edit_join_optionObj = Read(tmpguild_edit_join_option, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_guild_edit_join_option, source);
                    var tmp18020005 = tmpguild_edit_join_optionObj;
                    if (tmp18020005 != null)
                    {
                        value.guild_edit_join_option = tmp18020005;
                    }
                    break;
                // guild_emblem_change from field 18020006.
                case 18020006:
                    value ??= CreateRequest(source);
                    var tmpguild_emblem_change = value.guild_emblem_change;
                    var token_guild_emblem_change = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpguild_emblem_changeObj = Read(tmpguild_emblem_change, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_guild_emblem_change, source);
                    var tmp18020006 = tmpguild_emblem_changeObj;
                    if (tmp18020006 != null)
                    {
                        value.guild_emblem_change = tmp18020006;
                    }
                    break;
                // guild_join from field 18020007.
                case 18020007:
                    value ??= CreateRequest(source);
                    var tmpguild_join = value.guild_join;
                    var token_guild_join = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpguild_joinObj = Read(tmpguild_join, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_guild_join, source);
                    var tmp18020007 = tmpguild_joinObj;
                    if (tmp18020007 != null)
                    {
                        value.guild_join = tmp18020007;
                    }
                    break;
                // guild_list from field 18020008.
                case 18020008:
                    value ??= CreateRequest(source);
                    var tmpguild_list = value.guild_list;
                    var token_guild_list = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpguild_listObj = Read(tmpguild_list, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_guild_list, source);
                    var tmp18020008 = tmpguild_listObj;
                    if (tmp18020008 != null)
                    {
                        value.guild_list = tmp18020008;
                    }
                    break;
                // guild_master_change from field 18020009.
                case 18020009:
                    value ??= CreateRequest(source);
                    var tmpguild_master_change = value.guild_master_change;
                    var token_guild_master_change = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpguild_master_changeObj = Read(tmpguild_master_change, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_guild_master_change, source);
                    var tmp18020009 = tmpguild_master_changeObj;
                    if (tmp18020009 != null)
                    {
                        value.guild_master_change = tmp18020009;
                    }
                    break;
                // guild_msg_edit from field 18020010; guild_member_msg_edit at 18020018 is a
                // separate member.
                case 18020010:
                    value ??= CreateRequest(source);
                    var tmpguild_msg_edit = value.guild_msg_edit;
                    var token_guild_msg_edit = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpguild_msg_editObj = Read(tmpguild_msg_edit, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_guild_msg_edit, source);
                    var tmp18020010 = tmpguild_msg_editObj;
                    if (tmp18020010 != null)
                    {
                        value.guild_msg_edit = tmp18020010;
                    }
                    break;
                // guild_name_change from field 18020011; it and guild_name_check below may both be
                // present in one Request.
                case 18020011:
                    value ??= CreateRequest(source);
                    var tmpguild_name_change = value.guild_name_change;
                    var token_guild_name_change = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpguild_name_changeObj = Read(tmpguild_name_change, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_guild_name_change, source);
                    var tmp18020011 = tmpguild_name_changeObj;
                    if (tmp18020011 != null)
                    {
                        value.guild_name_change = tmp18020011;
                    }
                    break;
                // guild_name_check from field 18020012; the next case skips the listed 18020013.
                case 18020012:
                    value ??= CreateRequest(source);
                    var tmpguild_name_check = value.guild_name_check;
                    var token_guild_name_check = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpguild_name_checkObj = Read(tmpguild_name_check, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_guild_name_check, source);
                    var tmp18020012 = tmpguild_name_checkObj;
                    if (tmp18020012 != null)
                    {
                        value.guild_name_check = tmp18020012;
                    }
                    break;
                // guild_notify_edit comes from field 18020014. A field numbered 18020013 goes to
                // default, as do 18020015 and 18020016 further on.
                case 18020014:
                    value ??= CreateRequest(source);
                    var tmpguild_notify_edit = value.guild_notify_edit;
                    var token_guild_notify_edit = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpguild_notify_editObj = Read(tmpguild_notify_edit, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_guild_notify_edit, source);
                    var tmp18020014 = tmpguild_notify_editObj;
                    if (tmp18020014 != null)
                    {
                        value.guild_notify_edit = tmp18020014;
                    }
                    break;
                // guild_member_kick from field 18020017; fields 18020015 and 18020016 have no case
                // between this one and the last.
                case 18020017:
                    value ??= CreateRequest(source);
                    var tmpguild_member_kick = value.guild_member_kick;
                    var token_guild_member_kick = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpguild_member_kickObj = Read(tmpguild_member_kick, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_guild_member_kick, source);
                    var tmp18020017 = tmpguild_member_kickObj;
                    if (tmp18020017 != null)
                    {
                        value.guild_member_kick = tmp18020017;
                    }
                    break;
                // guild_member_msg_edit from field 18020018 ends the 1802xxxx cases; the listed
                // 18020019 is kept as extension data.
                case 18020018:
                    value ??= CreateRequest(source);
                    var tmpguild_member_msg_edit = value.guild_member_msg_edit;
                    var token_guild_member_msg_edit = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpguild_member_msg_editObj = Read(tmpguild_member_msg_edit, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_guild_member_msg_edit, source);
                    var tmp18020018 = tmpguild_member_msg_editObj;
                    if (tmp18020018 != null)
                    {
                        value.guild_member_msg_edit = tmp18020018;
                    }
                    break;
                // guild_battle_daily_log comes from field 18030006. The listed 18030001 to
                // 18030005 have no case and reach the default branch.
                case 18030006:
                    value ??= CreateRequest(source);
                    var tmpguild_battle_daily_log = value.guild_battle_daily_log;
                    var token_guild_battle_daily_log = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpguild_battle_daily_logObj = Read(tmpguild_battle_daily_log, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_guild_battle_daily_log, source);
                    var tmp18030006 = tmpguild_battle_daily_logObj;
                    if (tmp18030006 != null)
                    {
                        value.guild_battle_daily_log = tmp18030006;
                    }
                    break;
                // save_guild_battle_position from field 18030008; the listed 18030007 between this
                // and the previous case has no case.
                case 18030008:
                    value ??= CreateRequest(source);
                    var tmpsave_guild_battle_position = value.save_guild_battle_position;
                    var token_save_guild_battle_position = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpsave_guild_battle_positionObj = Read(tmpsave_guild_battle_position, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_save_guild_battle_position, source);
                    var tmp18030008 = tmpsave_guild_battle_positionObj;
                    if (tmp18030008 != null)
                    {
                        value.save_guild_battle_position = tmp18030008;
                    }
                    break;
                // guild_battle_member_combat_start from field 18030101 opens the three 180301xx
                // cases, all of which are present.
                case 18030101:
                    value ??= CreateRequest(source);
                    var tmpguild_battle_member_combat_start = value.guild_battle_member_combat_start;
                    var token_guild_battle_member_combat_start = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpguild_battle_member_combat_startObj = Read(tmpguild_battle_member_combat_start, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_guild_battle_member_combat_start, source);
                    var tmp18030101 = tmpguild_battle_member_combat_startObj;
                    if (tmp18030101 != null)
                    {
                        value.guild_battle_member_combat_start = tmp18030101;
                    }
                    break;
                // guild_battle_member_combat_end from field 18030102.
                case 18030102:
                    value ??= CreateRequest(source);
                    var tmpguild_battle_member_combat_end = value.guild_battle_member_combat_end;
                    var token_guild_battle_member_combat_end = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpguild_battle_member_combat_endObj = Read(tmpguild_battle_member_combat_end, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_guild_battle_member_combat_end, source);
                    var tmp18030102 = tmpguild_battle_member_combat_endObj;
                    if (tmp18030102 != null)
                    {
                        value.guild_battle_member_combat_end = tmp18030102;
                    }
                    break;
                // guild_battle_member_combat_info from field 18030103.
                case 18030103:
                    value ??= CreateRequest(source);
                    var tmpguild_battle_member_combat_info = value.guild_battle_member_combat_info;
                    var token_guild_battle_member_combat_info = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpguild_battle_member_combat_infoObj = Read(tmpguild_battle_member_combat_info, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_guild_battle_member_combat_info, source);
                    var tmp18030103 = tmpguild_battle_member_combat_infoObj;
                    if (tmp18030103 != null)
                    {
                        value.guild_battle_member_combat_info = tmp18030103;
                    }
                    break;
                // guild_raid_start from field 18040001. The 1804xxxx cases cover only 18040001,
                // 18040002 and 18040004.
                case 18040001:
                    value ??= CreateRequest(source);
                    var tmpguild_raid_start = value.guild_raid_start;
                    var token_guild_raid_start = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpguild_raid_startObj = Read(tmpguild_raid_start, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_guild_raid_start, source);
                    var tmp18040001 = tmpguild_raid_startObj;
                    if (tmp18040001 != null)
                    {
                        value.guild_raid_start = tmp18040001;
                    }
                    break;
                // guild_raid_end from field 18040002; the next case skips the listed 18040003.
                case 18040002:
                    value ??= CreateRequest(source);
                    var tmpguild_raid_end = value.guild_raid_end;
                    var token_guild_raid_end = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpguild_raid_endObj = Read(tmpguild_raid_end, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_guild_raid_end, source);
                    var tmp18040002 = tmpguild_raid_endObj;
                    if (tmp18040002 != null)
                    {
                        value.guild_raid_end = tmp18040002;
                    }
                    break;
                // guild_raid_hero_add comes from field 18040004. Fields 18040003 and 18040005 to
                // 18040007 are kept as extension data.
                case 18040004:
                    value ??= CreateRequest(source);
                    var tmpguild_raid_hero_add = value.guild_raid_hero_add;
                    var token_guild_raid_hero_add = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpguild_raid_hero_addObj = Read(tmpguild_raid_hero_add, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_guild_raid_hero_add, source);
                    var tmp18040004 = tmpguild_raid_hero_addObj;
                    if (tmp18040004 != null)
                    {
                        value.guild_raid_hero_add = tmp18040004;
                    }
                    break;
                // buy_shop from field 19000001. Its case comes last although its value is listed
                // near the top of KnownCommandValues, and switch order has no effect on matching.
                case 19000001:
                    value ??= CreateRequest(source);
                    var tmpbuy_shop = value.buy_shop;
                    var token_buy_shop = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpbuy_shopObj = Read(tmpbuy_shop, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_buy_shop, source);
                    var tmp19000001 = tmpbuy_shopObj;
                    if (tmp19000001 != null)
                    {
                        value.buy_shop = tmp19000001;
                    }
                    break;
                // package_item_shop comes from field 19000005. The listed 19000002 to 19000004
                // have no case and fall to default.
                case 19000005:
                    value ??= CreateRequest(source);
                    var tmppackage_item_shop = value.package_item_shop;
                    var token_package_item_shop = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmppackage_item_shopObj = Read(tmppackage_item_shop, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_package_item_shop, source);
                    var tmp19000005 = tmppackage_item_shopObj;
                    if (tmp19000005 != null)
                    {
                        value.package_item_shop = tmp19000005;
                    }
                    break;
                // reward_package_item from field 19000006 is the last nested-message case.
                case 19000006:
                    value ??= CreateRequest(source);
                    var tmpreward_package_item = value.reward_package_item;
                    var token_reward_package_item = ProtoBuf.ProtoReader.StartSubItem(source);
                    var tmpreward_package_itemObj = Read(tmpreward_package_item, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_reward_package_item, source);
                    var tmp19000006 = tmpreward_package_itemObj;
                    if (tmp19000006 != null)
                    {
                        value.reward_package_item = tmp19000006;
                    }
                    break;
                // Every field number without a case lands here. That covers numbers like 4 as well
                // as listed command values such as 10000000 or 12010009.
                default:
                    // The Request is created first so there is an object to hold the extension
                    // data, even when an unknown field is the first one read.
                    value ??= CreateRequest(source);
                    // AppendExtensionData takes an IExtensible, so Request must implement it. The
                    // unread field is copied into the Request's extension storage instead of being
                    // dropped, and repeated unknown fields are appended in arrival order.
                    source.AppendExtensionData(value);
                    break;
            }
        }
        // Value is still null here only if the caller passed null and the input held no fields,
        // for example a zero-length message where the first ReadFieldHeader returned 0.
        value ??= CreateRequest(source);
        // When the caller passed an instance, this is that same object, changed in place.
        return value;
    }
}
