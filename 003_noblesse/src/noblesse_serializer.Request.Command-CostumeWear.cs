/*
 * Converts request data between objects and protocol buffer bytes using protobuf-net. One Read
 * overload turns a numeric wire value into a request command enum member. Write and Read pairs
 * encode and decode the soul weapon compose, hero stone convert and costume wear request messages.
 * Each Write emits its fields in ascending number order, nests any event action as a
 * length-prefixed sub-message through another Write overload of the same partial class, and
 * appends stored unknown fields last. Each Read loops over field headers until the message ends,
 * creates the target object when the first field arrives, and merges nested and repeated data into
 * what already exists. Unrecognised fields are kept as extension data so a later Write can emit
 * them again.
 */
using noblesse;
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class noblesse_serializer : TypeModel
{
    /// <summary>
    /// Decodes a request command from a single varint by matching the number read from the stream
    /// against a fixed table of wire values, each tied to one enum member, and returning the match.
    /// A wire value with no case here always ends in the default branch, so a new enum member also
    /// needs a case to be readable.
    /// </summary>
    private static noblesse.Request.Command Read(noblesse.Request.Command value, ProtoReader source)
    {
        // Starts from the enum's default value. Every case below overwrites it, so this initial
        // value could reach the return only if no case matched and the default branch's call did
        // not end the method.
        var enumValue = default(noblesse.Request.Command);
        // The value arrives as a varint and is read as a signed 32-bit integer, so it is compared
        // as-is with the case labels below.
        int field = source.ReadInt32();
        // The case labels are exact wire values, not enum ordinals. A switch matches by value, not
        // by position, so blocks such as the one starting at 12010001 can follow higher numbers
        // without any effect on matching.
        switch(field) {
            // NONE travels as 10000000 rather than zero, so a zero read from the stream matches no
            // case and goes to the default branch.
            case 10000000:
                enumValue = noblesse.Request.Command.NONE;
                break;
            case 11000001:
                enumValue = noblesse.Request.Command.CHECK_VERSION;
                break;
            case 11000002:
                enumValue = noblesse.Request.Command.CHECK_UPDATE;
                break;
            case 11000003:
                enumValue = noblesse.Request.Command.LOGIN_USER;
                break;
            case 11000004:
                enumValue = noblesse.Request.Command.REGISTER_USER;
                break;
            case 11000005:
                enumValue = noblesse.Request.Command.DIRECT_LOGIN;
                break;
            case 11000101:
                enumValue = noblesse.Request.Command.GET_USER_INFO;
                break;
            case 11000102:
                enumValue = noblesse.Request.Command.GET_INVENTORY;
                break;
            case 11000103:
                enumValue = noblesse.Request.Command.GET_TEAM_LIST;
                break;
            case 11000104:
                enumValue = noblesse.Request.Command.COSTUME_INFO;
                break;
            case 11000105:
                enumValue = noblesse.Request.Command.DATA_HERO;
                break;
            case 11000106:
                enumValue = noblesse.Request.Command.DATA_BLOODSTONE;
                break;
            case 11000107:
                enumValue = noblesse.Request.Command.DATA_SOULWEAPON;
                break;
            case 19000001:
                enumValue = noblesse.Request.Command.BUY_SHOP;
                break;
            case 19000002:
                enumValue = noblesse.Request.Command.GET_BUY_PACKAGE_ITEM;
                break;
            case 19000003:
                enumValue = noblesse.Request.Command.HOT_DEAL_SHOP_LIST;
                break;
            case 19000004:
                enumValue = noblesse.Request.Command.MY_HOT_DEAL_BUY_LIST;
                break;
            case 19000005:
                enumValue = noblesse.Request.Command.PACKAGE_ITEM_SHOP;
                break;
            case 19000006:
                enumValue = noblesse.Request.Command.REWARD_PACKAGE_ITEM;
                break;
            case 12010001:
                enumValue = noblesse.Request.Command.FIND_ACCOUNT_INFO;
                break;
            case 12010002:
                enumValue = noblesse.Request.Command.VISIT_USER;
                break;
            case 12010003:
                enumValue = noblesse.Request.Command.PROFILE_MEMO;
                break;
            case 12010004:
                enumValue = noblesse.Request.Command.GET_PROFILE_INFO;
                break;
            case 12010005:
                enumValue = noblesse.Request.Command.HALL_OF_FAME;
                break;
            case 12010006:
                enumValue = noblesse.Request.Command.ACCOUNT_LINK;
                break;
            case 12010007:
                enumValue = noblesse.Request.Command.WITH_DRAW_USER;
                break;
            case 12010008:
                enumValue = noblesse.Request.Command.CANCEL_WITH_DRAW_USER;
                break;
            case 12010009:
                enumValue = noblesse.Request.Command.CHECK_GOODS_LIST;
                break;
            case 12010010:
                enumValue = noblesse.Request.Command.CHANGE_NICK_NAME;
                break;
            case 12010011:
                enumValue = noblesse.Request.Command.ADD_PLAYER_SKILL;
                break;
            case 12010012:
                enumValue = noblesse.Request.Command.CHANGE_PLAYER_SKILL;
                break;
            case 12010013:
                enumValue = noblesse.Request.Command.INVEN_EXTEND;
                break;
            case 12020001:
                enumValue = noblesse.Request.Command.GET_POST_ITEM;
                break;
            case 12020002:
                enumValue = noblesse.Request.Command.GET_POST_LIST;
                break;
            case 12020003:
                enumValue = noblesse.Request.Command.GET_POST_CHOICE_ITEM;
                break;
            case 12020004:
                enumValue = noblesse.Request.Command.GET_POST_IMPROVE_ITEM;
                break;
            case 12030001:
                enumValue = noblesse.Request.Command.GET_EVENT_LIST;
                break;
            case 12030002:
                enumValue = noblesse.Request.Command.EVENT_LOGIN_ATTEND;
                break;
            case 12030003:
                enumValue = noblesse.Request.Command.EVENT_QUEST_LIST;
                break;
            case 12030004:
                enumValue = noblesse.Request.Command.EVENT_QUEST_REWARD;
                break;
            case 12040001:
                enumValue = noblesse.Request.Command.GET_QUEST_LIST;
                break;
            case 12040002:
                enumValue = noblesse.Request.Command.QUEST_REWARD;
                break;
            case 12040003:
                enumValue = noblesse.Request.Command.ACCESS_REWARD;
                break;
            case 12040004:
                enumValue = noblesse.Request.Command.ATTEND_REWARD;
                break;
            case 12040005:
                enumValue = noblesse.Request.Command.PUSH_ITEM_REWARD;
                break;
            case 12050001:
                enumValue = noblesse.Request.Command.COLLECTION_LIST;
                break;
            case 12050002:
                enumValue = noblesse.Request.Command.COLLECTION_REWARD;
                break;
            case 12050003:
                enumValue = noblesse.Request.Command.SET_COLLECTION;
                break;
            case 12070001:
                enumValue = noblesse.Request.Command.GET_FRIEND_LIST;
                break;
            case 12070002:
                enumValue = noblesse.Request.Command.FIND_FRIEND_NAME;
                break;
            case 12070003:
                enumValue = noblesse.Request.Command.FRIEND_COMMAND;
                break;
            case 12070004:
                enumValue = noblesse.Request.Command.SEND_FRIEND_POINT;
                break;
            case 12070005:
                enumValue = noblesse.Request.Command.GET_LAST_LOGIN_UPDATE;
                break;
            case 13010001:
                enumValue = noblesse.Request.Command.HERO_COMPOSE;
                break;
            case 13010002:
                enumValue = noblesse.Request.Command.HERO_ENCHANT;
                break;
            case 13010003:
                enumValue = noblesse.Request.Command.HERO_EVOLUTION;
                break;
            case 13010004:
                enumValue = noblesse.Request.Command.HERO_REMODELING;
                break;
            case 13010005:
                enumValue = noblesse.Request.Command.HERO_SKILL_ENCHANT;
                break;
            case 13010006:
                enumValue = noblesse.Request.Command.HERO_TRANSCEND;
                break;
            case 13010007:
                enumValue = noblesse.Request.Command.HERO_WAKE;
                break;
            case 13010008:
                enumValue = noblesse.Request.Command.TEAM_SETTING;
                break;
            case 13010009:
                enumValue = noblesse.Request.Command.DELETE_TEAM_ALL;
                break;
            case 13010010:
                enumValue = noblesse.Request.Command.REMODELING_CHANGE;
                break;
            case 13010011:
                enumValue = noblesse.Request.Command.MAX_TRANSCENDING_LIMITS;
                break;
            case 13010012:
                enumValue = noblesse.Request.Command.TRANSCENDING_LIMITS;
                break;
            case 13010013:
                enumValue = noblesse.Request.Command.COMBINATION_HERO;
                break;
            case 13010014:
                enumValue = noblesse.Request.Command.COMBINATION_LIST;
                break;
            case 13010015:
                // Example: reading the varint 13010015 sets enumValue to COSTUME_WEAR, and the
                // break leads straight to the return.
                enumValue = noblesse.Request.Command.COSTUME_WEAR;
                break;
            case 13010016:
                enumValue = noblesse.Request.Command.SET_HERO_COSTUME;
                break;
            case 13020001:
                enumValue = noblesse.Request.Command.ITEM_LOCK;
                break;
            case 13020002:
                enumValue = noblesse.Request.Command.SELL_ITEM;
                break;
            case 13020003:
                enumValue = noblesse.Request.Command.CHARACTER_DECOMPOSITION;
                break;
            case 13030001:
                enumValue = noblesse.Request.Command.EQUIP_ITEM;
                break;
            case 13030002:
                enumValue = noblesse.Request.Command.ENCHANT_EQUIP_ITEM;
                break;
            case 13030003:
                enumValue = noblesse.Request.Command.EQUIP_ENCHANT_MAIN;
                break;
            case 13030004:
                enumValue = noblesse.Request.Command.EQUIP_OPTION_CHANGE;
                break;
            case 13030005:
                enumValue = noblesse.Request.Command.EVOLUTION_EQUIP_ITEM;
                break;
            case 13030006:
                enumValue = noblesse.Request.Command.UPGRADE_SOUL_WEAPON;
                break;
            case 13030007:
                enumValue = noblesse.Request.Command.COMPOSE_SOUL_WEAPON;
                break;
            case 13030008:
                enumValue = noblesse.Request.Command.CONVERT_HERO_STONE;
                break;
            case 13030009:
                enumValue = noblesse.Request.Command.EQUIP_ITEM_ALL_RELEASE;
                break;
            case 15050001:
                enumValue = noblesse.Request.Command.USE_COUPON;
                break;
            case 15050002:
                enumValue = noblesse.Request.Command.USE_FRIEND_SUMMON;
                break;
            case 16010001:
                enumValue = noblesse.Request.Command.TUTORIAL_STAGE_START;
                break;
            case 16010002:
                enumValue = noblesse.Request.Command.TUTORIAL_STAGE_END;
                break;
            case 16010003:
                enumValue = noblesse.Request.Command.SET_TUTORIAL_LV;
                break;
            case 16020001:
                enumValue = noblesse.Request.Command.START_STORY_STAGE;
                break;
            case 16020002:
                enumValue = noblesse.Request.Command.END_STORY_STAGE;
                break;
            case 16020003:
                enumValue = noblesse.Request.Command.CLEAR_STAGE_LIST;
                break;
            case 16020004:
                enumValue = noblesse.Request.Command.STORY_STAR_REWARD;
                break;
            case 16030001:
                enumValue = noblesse.Request.Command.START_DAILY_DUNGEON;
                break;
            case 16030002:
                enumValue = noblesse.Request.Command.END_DAILY_DUNGEON;
                break;
            case 16040001:
                enumValue = noblesse.Request.Command.START_WAVE_DUNGEON;
                break;
            case 16040002:
                enumValue = noblesse.Request.Command.END_WAVE_DUNGEON;
                break;
            case 16040003:
                enumValue = noblesse.Request.Command.WAKE_CHANGE;
                break;
            case 16040004:
                enumValue = noblesse.Request.Command.WAVE_DUNGEON_INFO;
                break;
            case 16040005:
                enumValue = noblesse.Request.Command.WAVE_DUNGEON_SAVE;
                break;
            case 16040006:
                enumValue = noblesse.Request.Command.WAVE_GUAGE_REWARD;
                break;
            case 16040007:
                enumValue = noblesse.Request.Command.WAVE_RANK_REWARD;
                break;
            case 16040008:
                enumValue = noblesse.Request.Command.WAVE_RANKING_LIST;
                break;
            case 16050001:
                enumValue = noblesse.Request.Command.START_TOWER_DUNGEON;
                break;
            case 16050002:
                enumValue = noblesse.Request.Command.END_TOWER_DUNGEON;
                break;
            case 16060001:
                enumValue = noblesse.Request.Command.START_SECRET_DUNGEON;
                break;
            case 16060002:
                enumValue = noblesse.Request.Command.END_SECRET_DUNGEON;
                break;
            case 16060003:
                enumValue = noblesse.Request.Command.SECRET_DUNGEON_LIST;
                break;
            case 16070001:
                enumValue = noblesse.Request.Command.START_PVP;
                break;
            case 16070002:
                enumValue = noblesse.Request.Command.END_PVP;
                break;
            case 16070003:
                enumValue = noblesse.Request.Command.GET_PVP_INFO;
                break;
            case 16070004:
                enumValue = noblesse.Request.Command.GET_PVP_LIST;
                break;
            case 16070005:
                enumValue = noblesse.Request.Command.PVP_GUAGE_REWARD;
                break;
            case 16070006:
                enumValue = noblesse.Request.Command.PVP_RANK_REWARD;
                break;
            case 16070007:
                enumValue = noblesse.Request.Command.PVP_RECORD;
                break;
            case 16070008:
                enumValue = noblesse.Request.Command.FRIEND_SHIP_FIGHT;
                break;
            case 18010001:
                enumValue = noblesse.Request.Command.CREATE_GUILD;
                break;
            case 18010002:
                enumValue = noblesse.Request.Command.GET_GUILD_INFO;
                break;
            case 18010003:
                enumValue = noblesse.Request.Command.GET_GUILD_MEMBER;
                break;
            case 18010004:
                enumValue = noblesse.Request.Command.CHECK_JOIN_GUILD;
                break;
            case 18010005:
                enumValue = noblesse.Request.Command.FIND_GUILD_INFO;
                break;
            case 18020001:
                enumValue = noblesse.Request.Command.GUILD_ACCEPT;
                break;
            case 18020002:
                enumValue = noblesse.Request.Command.GUILD_ATTEND;
                break;
            case 18020003:
                enumValue = noblesse.Request.Command.GUILD_CHANGE_GRADE;
                break;
            case 18020004:
                enumValue = noblesse.Request.Command.GUILD_DETAIL_INFO;
                break;
            case 18020005:
                enumValue = noblesse.Request.Command.GUILD_EDIT_JOIN_OPTION;
                break;
            case 18020006:
                enumValue = noblesse.Request.Command.GUILD_EMBLEM_CHANGE;
                break;
            case 18020007:
                enumValue = noblesse.Request.Command.GUILD_JOIN;
                break;
            case 18020008:
                enumValue = noblesse.Request.Command.GUILD_LIST;
                break;
            case 18020009:
                enumValue = noblesse.Request.Command.GUILD_MASTER_CHANGE;
                break;
            case 18020010:
                enumValue = noblesse.Request.Command.GUILD_MSG_EDIT;
                break;
            case 18020011:
                enumValue = noblesse.Request.Command.GUILD_NAME_CHANGE;
                break;
            case 18020012:
                enumValue = noblesse.Request.Command.GUILD_NAME_CHECK;
                break;
            case 18020013:
                enumValue = noblesse.Request.Command.GUILD_NEWS_LIST;
                break;
            case 18020014:
                enumValue = noblesse.Request.Command.GUILD_NOTIFY_EDIT;
                break;
            case 18020015:
                enumValue = noblesse.Request.Command.GUILD_WAIT_CANCEL;
                break;
            case 18020016:
                enumValue = noblesse.Request.Command.GUILD_WITH_DRAW;
                break;
            case 18020017:
                enumValue = noblesse.Request.Command.GUILD_MEMBER_KICK;
                break;
            case 18020018:
                enumValue = noblesse.Request.Command.GUILD_MEMBER_MSG_EDIT;
                break;
            case 18020019:
                enumValue = noblesse.Request.Command.GUILD_MEMBER_RAID_INFO;
                break;
            case 18030001:
                enumValue = noblesse.Request.Command.GUILD_BATTLE_ENTER;
                break;
            case 18030002:
                enumValue = noblesse.Request.Command.GUILD_BATTLE_END;
                break;
            case 18030003:
                enumValue = noblesse.Request.Command.GUILD_BATTLE_INFO;
                break;
            case 18030004:
                enumValue = noblesse.Request.Command.GUILD_BATTLE_RANK;
                break;
            case 18030005:
                enumValue = noblesse.Request.Command.GUILD_BATTLE_LOG;
                break;
            case 18030006:
                enumValue = noblesse.Request.Command.GUILD_BATTLE_DAILY_LOG;
                break;
            case 18030007:
                enumValue = noblesse.Request.Command.GET_GUILD_BATTLE_POSITION;
                break;
            case 18030008:
                enumValue = noblesse.Request.Command.SAVE_GUILD_BATTLE_POSITION;
                break;
            case 18030101:
                enumValue = noblesse.Request.Command.GUILD_BATTLE_MEMBER_COMBAT_START;
                break;
            case 18030102:
                enumValue = noblesse.Request.Command.GUILD_BATTLE_MEMBER_COMBAT_END;
                break;
            case 18030103:
                enumValue = noblesse.Request.Command.GUILD_BATTLE_MEMBER_COMBAT_INFO;
                break;
            case 18040001:
                enumValue = noblesse.Request.Command.GUILD_RAID_START;
                break;
            case 18040002:
                enumValue = noblesse.Request.Command.GUILD_RAID_END;
                break;
            case 18040003:
                enumValue = noblesse.Request.Command.GUILD_RAID_DAMAGE_RANK;
                break;
            case 18040004:
                enumValue = noblesse.Request.Command.GUILD_RAID_HERO_ADD;
                break;
            case 18040005:
                enumValue = noblesse.Request.Command.GUILD_RAID_HERO_REWARD;
                break;
            case 18040006:
                enumValue = noblesse.Request.Command.GUILD_RAID_INFO;
                break;
            case 18040007:
                enumValue = noblesse.Request.Command.GUILD_RAID_RANK;
                break;
            // This block follows the 18040000 range. Because matching is by value, moving it
            // elsewhere in the switch would change nothing.
            case 16080001:
                enumValue = noblesse.Request.Command.STAMINA_BATTLE_START;
                break;
            case 16080002:
                enumValue = noblesse.Request.Command.STAMINA_BATTLE_END;
                break;
            case 16080003:
                enumValue = noblesse.Request.Command.STAMINA_BATTLE_INFO;
                break;
            case 16080004:
                enumValue = noblesse.Request.Command.STAMINA_BATTLE_RANK;
                break;
            case 16080005:
                enumValue = noblesse.Request.Command.STAMINA_BATTLE_REMATCH;
                break;
            case 16090001:
                enumValue = noblesse.Request.Command.POWER_WARFARE_COMBAT_START;
                break;
            case 16090002:
                enumValue = noblesse.Request.Command.POWER_WARFARE_COMBAT_END;
                break;
            case 16090003:
                enumValue = noblesse.Request.Command.CHOICE_OF_POWER_WARFARE;
                break;
            case 16090004:
                enumValue = noblesse.Request.Command.POWER_WARFARE_INFO;
                break;
            case 16090005:
                enumValue = noblesse.Request.Command.POWER_WARFARE_RANK;
                break;
            case 16090006:
                enumValue = noblesse.Request.Command.POWER_WARFARE_ZONE_INFO;
                break;
            case 16100001:
                enumValue = noblesse.Request.Command.ADVENTURE_START;
                break;
            case 16100002:
                enumValue = noblesse.Request.Command.ADVENTURE_END;
                break;
            case 16100003:
                enumValue = noblesse.Request.Command.ADVENTURE_INFO;
                break;
            default:
                // Any number without a case ends here, including zero, negative values and gaps
                // between listed values such as 11000006. The number is passed together with the
                // enum type, so the failure names both the expected enum and the offending value.
                source.ThrowEnumException(typeof(noblesse.Request.Command), field);
                break;
        }
        return enumValue;
    }

    /// <summary>
    /// Encodes a soul weapon compose request into the current message of dest as fields 1 to 5 in
    /// ascending order. The caller owns any enclosing sub-item framing.
    /// </summary>
    private static void Write(noblesse.Request.ComposeSoulWeapon instance, ProtoWriter dest)
    {
        // The writer knows only this exact type's fields, so a derived instance is refused instead
        // of being written with part of its data missing. A null instance would fail earlier, at
        // GetType, with a NullReferenceException.
        if (instance.GetType() != typeof(noblesse.Request.ComposeSoulWeapon)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.ComposeSoulWeapon), instance.GetType());
        }
        // Fields 1 and 2 are written every time, even when zero, so the reader always sees them.
        // Slot, below, is handled differently.
        int type = instance.type;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(type, dest);

        int targetUid = instance.target_uid;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(targetUid, dest);

        int slot = instance.slot;
        // Slot is optional on the wire. A zero slot writes nothing, and the reader then leaves
        // slot at whatever the target already holds, which is 0 for a new object. Example: slot 2
        // writes header 3 and then 2, while slot 0 writes no bytes.
        if (slot != default(int)) {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(slot, dest);

        }
        List<int> materialList = instance.material_list;
        // A null list and an empty list both write nothing, so after a round trip the two cannot
        // be told apart.
        if (materialList != null) {
            // Elements are written unpacked, one header per element, in list order. For example,
            // [7, 9] becomes header 4, 7, header 4, 9. The reader accepts this form as well as the
            // packed one.
            foreach(var item in materialList) {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
                ProtoWriter.WriteInt32(item, dest);
            }
        }

        // event_info is optional. When it is null, no field 5 is written at all, and the reader
        // then leaves the target's event_info as it was.
        noblesse.Common.EventQuestAction eventInfo = instance.event_info;
        if (eventInfo != null) {
            // The nested event action is length-delimited, which protobuf labels WireType.String
            // even though the payload is a message.
            ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
            // StartSubItem opens the nested frame and returns a token. EndSubItem with the same
            // token closes it and settles the length prefix, so the two calls must stay paired
            // around the inner Write.
            var token = ProtoWriter.StartSubItem(eventInfo, dest);
            // Overload resolution picks the EventQuestAction writer in this partial class, which
            // writes only the inner fields.
            Write(eventInfo, dest);
            ProtoWriter.EndSubItem(token, dest);

        }
        // Unknown fields kept by Read are emitted again after the known ones, so data this model
        // does not understand survives a read-write round trip. The cast expects the message type
        // to implement IExtensible.
        ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
    }

    /// <summary>
    /// Decodes fields into value until the current message or sub-item ends. A non-null value is
    /// updated in place, and fields absent from the input keep their old contents. A null value is
    /// replaced by a new instance, created when the first field arrives or, for an empty message,
    /// at the end.
    /// </summary>
    private static noblesse.Request.ComposeSoulWeapon Read(noblesse.Request.ComposeSoulWeapon value, ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns 0 when no fields remain in the current frame, which ends the
        // loop. Field numbers may arrive in any order and may repeat.
        while ((num = source.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1:
                    // The target is created on the first field and registered with NoteObject, so
                    // the reader tracks the new object before its fields are filled in.
                    if (value == null) {
                        noblesse.Request.ComposeSoulWeapon tmp2 = new noblesse.Request.ComposeSoulWeapon();
                        ProtoReader.NoteObject(tmp2, source);
                        value = tmp2;
                    }
                    // A repeated field 1 overwrites the earlier value, so the last occurrence
                    // wins. Fields 2 and 3 behave the same way.
                    int type = source.ReadInt32();
                    value.type = type;
                    break;
                case 2:
                    if (value == null) {
                        noblesse.Request.ComposeSoulWeapon tmp5 = new noblesse.Request.ComposeSoulWeapon();
                        ProtoReader.NoteObject(tmp5, source);
                        value = tmp5;
                    }
                    int targetUid = source.ReadInt32();
                    value.target_uid = targetUid;
                    break;
                case 3:
                    if (value == null) {
                        noblesse.Request.ComposeSoulWeapon tmp8 = new noblesse.Request.ComposeSoulWeapon();
                        ProtoReader.NoteObject(tmp8, source);
                        value = tmp8;
                    }
                    int slot = source.ReadInt32();
                    value.slot = slot;
                    break;
                case 4:
                    if (value == null) {
                        noblesse.Request.ComposeSoulWeapon tmp11 = new noblesse.Request.ComposeSoulWeapon();
                        ProtoReader.NoteObject(tmp11, source);
                        value = tmp11;
                    }
                    // Elements are appended to the list already on value, so merging into an
                    // existing request keeps earlier entries rather than replacing them.
                    List<int> materialList = value.material_list;
                    if (materialList == null) {
                        materialList = new List<int>();
                    }
                    // Both repeated encodings are accepted. WireType.String means packed: one
                    // length-prefixed block holding many varints, for example a two-byte block
                    // carrying 7 and 9.
                    if (source.WireType == WireType.String) {
                        var token14 = ProtoReader.StartSubItem(source);
                        // HasSubValue stays true until the packed block's bytes are used up, so
                        // every element in the block is read and nothing beyond it.
                        while (ProtoReader.HasSubValue(WireType.Variant, source)) {
                            materialList.Add(source.ReadInt32());
                        }
                        ProtoReader.EndSubItem(token14, source);
                    } else {
                        // In the unpacked form, the first element's header has already been
                        // consumed. The field number is saved so that TryReadFieldHeader consumes
                        // the next header only when it is field 4 again, leaving any other field
                        // to the outer loop.
                        int field15 = source.FieldNumber;
                        // A do-while is needed because the first element's value is already
                        // waiting to be read before any further header check.
                        do {
                            materialList.Add(source.ReadInt32());
                        } while (source.TryReadFieldHeader(field15));
                    }
                    break;
                case 5:
                    if (value == null) {
                        noblesse.Request.ComposeSoulWeapon tmp16 = new noblesse.Request.ComposeSoulWeapon();
                        ProtoReader.NoteObject(tmp16, source);
                        value = tmp16;
                    }
                    // The existing event action, possibly null, is handed to the inner Read so
                    // that new fields merge into it rather than discarding it.
                    noblesse.Common.EventQuestAction eventInfo = value.event_info;
                    // StartSubItem reads the length prefix and limits the inner Read to that many
                    // bytes. EndSubItem restores the outer frame, so the inner call must sit
                    // between the two.
                    var token17 = ProtoReader.StartSubItem(source);
                    noblesse.Common.EventQuestAction tmp19 = Read(eventInfo, source);
                    ProtoReader.EndSubItem(token17, source);
                    noblesse.Common.EventQuestAction tmp1 = tmp19;
                    // Only a non-null result replaces event_info, so the previous object stays in
                    // place if the inner Read yields nothing.
                    if (tmp1 != null) {
                        value.event_info = tmp1;
                    }
                    break;
                default:
                    if (value == null) {
                        noblesse.Request.ComposeSoulWeapon tmp20 = new noblesse.Request.ComposeSoulWeapon();
                        ProtoReader.NoteObject(tmp20, source);
                        value = tmp20;
                    }
                    // Fields with unknown numbers are copied into the instance's extension data
                    // instead of being skipped. This is what lets Write append them again later.
                    source.AppendExtensionData((IExtensible)value);
                    break;
            }
        }
        // When the input held no fields and no target was supplied, a fresh instance with default
        // values is still returned, so this method never returns null.
        if (value == null) {
            noblesse.Request.ComposeSoulWeapon tmp21 = new noblesse.Request.ComposeSoulWeapon();
            ProtoReader.NoteObject(tmp21, source);
            value = tmp21;
        }
        return value;
    }

    /// <summary>
    /// Encodes a hero stone convert request: hero_uid as field 1, which is always written, then an
    /// optional nested event action as field 2, then any stored unknown fields.
    /// </summary>
    private static void Write(noblesse.Request.ConvertHeroStone instance, ProtoWriter dest)
    {
        // As with the other writers, only the exact type is accepted, so a subtype's extra members
        // are never silently dropped.
        if (instance.GetType() != typeof(noblesse.Request.ConvertHeroStone)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.ConvertHeroStone), instance.GetType());
        }
        int heroUid = instance.hero_uid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(heroUid, dest);

        // The event action is field 2 here but field 5 in the soul weapon message. Field numbers
        // belong to each message, so this writer and the matching Read must agree on 2.
        noblesse.Common.EventQuestAction eventInfo = instance.event_info;
        if (eventInfo != null) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            var token = ProtoWriter.StartSubItem(eventInfo, dest);
            Write(eventInfo, dest);
            ProtoWriter.EndSubItem(token, dest);

        }
        ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
    }

    /// <summary>
    /// Reads the same two fields back, merging into value when one is supplied and otherwise
    /// creating the object on the first field. A repeated field 1 keeps its last value.
    /// </summary>
    private static noblesse.Request.ConvertHeroStone Read(noblesse.Request.ConvertHeroStone value, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1:
                    if (value == null) {
                        noblesse.Request.ConvertHeroStone tmp1 = new noblesse.Request.ConvertHeroStone();
                        ProtoReader.NoteObject(tmp1, source);
                        value = tmp1;
                    }
                    int heroUid = source.ReadInt32();
                    value.hero_uid = heroUid;
                    break;
                case 2:
                    if (value == null) {
                        noblesse.Request.ConvertHeroStone tmp4 = new noblesse.Request.ConvertHeroStone();
                        ProtoReader.NoteObject(tmp4, source);
                        value = tmp4;
                    }
                    // The current event_info is passed in, so a nested message split across
                    // several field 2 entries merges into one object.
                    noblesse.Common.EventQuestAction eventInfo = value.event_info;
                    var token5 = ProtoReader.StartSubItem(source);
                    noblesse.Common.EventQuestAction tmp7 = Read(eventInfo, source);
                    ProtoReader.EndSubItem(token5, source);
                    noblesse.Common.EventQuestAction tmp0 = tmp7;
                    if (tmp0 != null) {
                        value.event_info = tmp0;
                    }
                    break;
                default:
                    if (value == null) {
                        noblesse.Request.ConvertHeroStone tmp8 = new noblesse.Request.ConvertHeroStone();
                        ProtoReader.NoteObject(tmp8, source);
                        value = tmp8;
                    }
                    // Unrecognised fields go to extension data so that the matching Write can
                    // reproduce them.
                    source.AppendExtensionData((IExtensible)value);
                    break;
            }
        }
        // An empty message with no target still yields a new, default-valued instance rather than
        // null.
        if (value == null) {
            noblesse.Request.ConvertHeroStone tmp9 = new noblesse.Request.ConvertHeroStone();
            ProtoReader.NoteObject(tmp9, source);
            value = tmp9;
        }
        return value;
    }

    /// <summary>
    /// Encodes a costume wear request as four integer fields, with no optional parts and no nested
    /// message, followed by any stored unknown fields.
    /// </summary>
    private static void Write(noblesse.Request.CostumeWear instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof(noblesse.Request.CostumeWear)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.CostumeWear), instance.GetType());
        }
        // Every field here is written unconditionally, zeros included. A request with hero_uid 5
        // and the other fields 0 still writes four header and value pairs, unlike the zero check
        // used for slot in the soul weapon writer.
        int heroUid = instance.hero_uid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(heroUid, dest);

        int costumeType = instance.costume_type;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(costumeType, dest);

        int costumeUid = instance.costume_uid;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(costumeUid, dest);

        int costumeIndex = instance.costume_index;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteInt32(costumeIndex, dest);

        // Stored unknown fields follow field 4, so they always come after the known fields on the
        // wire.
        ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
    }

    /// <summary>
    /// Decodes the four costume fields in whatever order they arrive. Each field assigns directly,
    /// so a duplicate field keeps its last value, and a missing field keeps the target's existing
    /// value, or 0 on a new object.
    /// </summary>
    private static noblesse.Request.CostumeWear Read(noblesse.Request.CostumeWear value, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1:
                    // Every case repeats the same creation step, so whichever field arrives first
                    // builds and registers the object.
                    if (value == null) {
                        noblesse.Request.CostumeWear tmp1 = new noblesse.Request.CostumeWear();
                        ProtoReader.NoteObject(tmp1, source);
                        value = tmp1;
                    }
                    int heroUid = source.ReadInt32();
                    value.hero_uid = heroUid;
                    break;
                case 2:
                    if (value == null) {
                        noblesse.Request.CostumeWear tmp4 = new noblesse.Request.CostumeWear();
                        ProtoReader.NoteObject(tmp4, source);
                        value = tmp4;
                    }
                    int costumeType = source.ReadInt32();
                    value.costume_type = costumeType;
                    break;
                case 3:
                    if (value == null) {
                        noblesse.Request.CostumeWear tmp7 = new noblesse.Request.CostumeWear();
                        ProtoReader.NoteObject(tmp7, source);
                        value = tmp7;
                    }
                    int costumeUid = source.ReadInt32();
                    value.costume_uid = costumeUid;
                    break;
                case 4:
                    if (value == null) {
                        noblesse.Request.CostumeWear tmp10 = new noblesse.Request.CostumeWear();
                        ProtoReader.NoteObject(tmp10, source);
                        value = tmp10;
                    }
                    int costumeIndex = source.ReadInt32();
                    value.costume_index = costumeIndex;
                    break;
                // Any field number other than 1 to 4 is kept in extension data rather than
                // dropped.
                default:
                    if (value == null) {
                        noblesse.Request.CostumeWear tmp11 = new noblesse.Request.CostumeWear();
                        ProtoReader.NoteObject(tmp11, source);
                        value = tmp11;
                    }
                    source.AppendExtensionData((IExtensible)value);
                    break;
            }
        }
        // value is still null here only when the message had no fields and no target was passed,
        // giving a new instance whose four fields are 0.
        if (value == null) {
            noblesse.Request.CostumeWear tmp12 = new noblesse.Request.CostumeWear();
            ProtoReader.NoteObject(tmp12, source);
            value = tmp12;
        }
        return value;
    }
}
