/*
 * Serializes a noblesse.Response into a protobuf stream with protobuf-net's ProtoWriter, as one
 * part of the partial noblesse_serializer TypeModel. Its single Write method always emits three
 * varint fields first: the command as field 1, the serial as field 2 and the result as field 3.
 * Each enum is mapped to its wire number by an explicit switch. It then writes each non-null
 * optional sub-message as a length-delimited sub-item, in ascending field-number order, through
 * the Write overload for that sub-message's type. Last, it appends any extension data the object
 * holds. An unmapped enum value or a subclass of Response stops the write with an exception.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;


#pragma warning disable CS1591, CS0612
    public sealed partial class noblesse_serializer : TypeModel
    {
        /// <summary>
        /// Writes obj into dest field by field. The first statement calls obj.GetType(), so obj
        /// must not be null. When only the required fields are set, the output is small. For
        /// CHECK_VERSION with serial 1 and SUCCESS it is one tag byte plus a four-byte varint for
        /// 11000001, one tag byte plus one byte for the serial, and one tag byte plus one byte for
        /// 0: nine bytes in all. Each sub-message that is set adds a four-byte tag, a length prefix
        /// and its own body.
        /// </summary>
        private static void Write(noblesse.Response obj, ProtoWriter dest)
        {
            // The check compares exact runtime types, so a subclass instance fails here even
            // though the parameter type accepts it. ThrowUnexpectedSubtype raises the exception
            // before any byte has been written to dest, so a rejected object leaves the stream
            // untouched. Only instances created as noblesse.Response itself get past this line.
            if (obj.GetType() != typeof(noblesse.Response)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response), obj.GetType());
            // The command is read into a local once, so the switch and the exception in its
            // default branch see the same value. The enum type comes from noblesse.Request, not
            // noblesse.Response. Adding a member to that enum therefore also needs a matching case
            // here, or every response carrying the new member throws in the default branch.
            noblesse.Request.Command command = obj.command;
            // Field 1 is written unconditionally, even for NONE, so a reader always finds a
            // command in the output. Its tag is (1 << 3) | 0 = 8, a single byte, because Variant
            // is wire type 0. The header goes out before the switch, so the value written by the
            // matching case lands directly after it.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            // The wire number is whatever each case below writes, not the C# enum member's own
            // integer. Changing the enum's declared values alone does not change the bytes;
            // changing a case here does. Every mapped value lies between 10000000 and 19000005,
            // which is above 2^23 and below 2^25, so each command costs exactly four varint bytes
            // after its one-byte tag.
            switch (command) {
            // NONE still writes a value, 10000000, rather than 0 or nothing. A response whose
            // command was never chosen therefore still carries field 1, with a value that no other
            // case uses.
            case noblesse.Request.Command.NONE:
                ProtoWriter.WriteInt32(10000000, dest);
                break;
            // Values 11000001 to 11000005 form the first block and 11000101 to 11000107 the next.
            // The numbering is not contiguous, so a new member cannot get its value by counting
            // cases. CHECK_VERSION has no sub-message branch further down, so its response carries
            // only the three required fields and any extension data.
            case noblesse.Request.Command.CHECK_VERSION:
                ProtoWriter.WriteInt32(11000001, dest);
                break;
            // CHECK_UPDATE writes 11000002, the same number used later as the field number of the
            // check_update sub-message. Every sub-message field written below uses a number that
            // also appears as a command value in this switch. Keep the two in step when either one
            // changes.
            case noblesse.Request.Command.CHECK_UPDATE:
                ProtoWriter.WriteInt32(11000002, dest);
                break;
            // LOGIN_USER, REGISTER_USER and DIRECT_LOGIN each have a sub-message field of the same
            // number below, 11000003 to 11000005. Nothing in this method requires that the
            // sub-message that is set matches the command written in field 1; each non-null
            // sub-message is written whatever the command is.
            case noblesse.Request.Command.LOGIN_USER:
                ProtoWriter.WriteInt32(11000003, dest);
                break;
            case noblesse.Request.Command.REGISTER_USER:
                ProtoWriter.WriteInt32(11000004, dest);
                break;
            case noblesse.Request.Command.DIRECT_LOGIN:
                ProtoWriter.WriteInt32(11000005, dest);
                break;
            // After 11000005 the numbering resumes at 11000101. GET_USER_INFO through
            // DATA_SOULWEAPON, 11000101 to 11000107, each have a sub-message branch at the same
            // number. New values placed in the gap between the two blocks would not collide with
            // any case.
            case noblesse.Request.Command.GET_USER_INFO:
                ProtoWriter.WriteInt32(11000101, dest);
                break;
            case noblesse.Request.Command.GET_INVENTORY:
                ProtoWriter.WriteInt32(11000102, dest);
                break;
            case noblesse.Request.Command.GET_TEAM_LIST:
                ProtoWriter.WriteInt32(11000103, dest);
                break;
            case noblesse.Request.Command.COSTUME_INFO:
                ProtoWriter.WriteInt32(11000104, dest);
                break;
            case noblesse.Request.Command.DATA_HERO:
                ProtoWriter.WriteInt32(11000105, dest);
                break;
            case noblesse.Request.Command.DATA_BLOODSTONE:
                ProtoWriter.WriteInt32(11000106, dest);
                break;
            case noblesse.Request.Command.DATA_SOULWEAPON:
                ProtoWriter.WriteInt32(11000107, dest);
                break;
            // The 190000xx shop values appear in the switch before the 1201xxxx block. Case order
            // does not affect the output, because each case is matched by value. Only the
            // sub-message section, which writes fields in ascending number order, puts the shop
            // sub-items last in the stream.
            case noblesse.Request.Command.BUY_SHOP:
                ProtoWriter.WriteInt32(19000001, dest);
                break;
            case noblesse.Request.Command.GET_BUY_PACKAGE_ITEM:
                ProtoWriter.WriteInt32(19000002, dest);
                break;
            case noblesse.Request.Command.HOT_DEAL_SHOP_LIST:
                ProtoWriter.WriteInt32(19000003, dest);
                break;
            case noblesse.Request.Command.MY_HOT_DEAL_BUY_LIST:
                ProtoWriter.WriteInt32(19000004, dest);
                break;
            case noblesse.Request.Command.PACKAGE_ITEM_SHOP:
                ProtoWriter.WriteInt32(19000005, dest);
                break;
            case noblesse.Request.Command.REWARD_PACKAGE_ITEM:
                ProtoWriter.WriteInt32(19000006, dest);
                break;
            // FIND_ACCOUNT_INFO through INVEN_EXTEND use 12010001 to 12010013. PROFILE_MEMO,
            // ACCOUNT_LINK, WITH_DRAW_USER, CANCEL_WITH_DRAW_USER and CHANGE_PLAYER_SKILL have no
            // sub-message branch below, so responses for those five commands carry only the
            // required fields plus extension data.
            case noblesse.Request.Command.FIND_ACCOUNT_INFO:
                ProtoWriter.WriteInt32(12010001, dest);
                break;
            case noblesse.Request.Command.VISIT_USER:
                ProtoWriter.WriteInt32(12010002, dest);
                break;
            case noblesse.Request.Command.PROFILE_MEMO:
                ProtoWriter.WriteInt32(12010003, dest);
                break;
            case noblesse.Request.Command.GET_PROFILE_INFO:
                ProtoWriter.WriteInt32(12010004, dest);
                break;
            case noblesse.Request.Command.HALL_OF_FAME:
                ProtoWriter.WriteInt32(12010005, dest);
                break;
            case noblesse.Request.Command.ACCOUNT_LINK:
                ProtoWriter.WriteInt32(12010006, dest);
                break;
            case noblesse.Request.Command.WITH_DRAW_USER:
                ProtoWriter.WriteInt32(12010007, dest);
                break;
            case noblesse.Request.Command.CANCEL_WITH_DRAW_USER:
                ProtoWriter.WriteInt32(12010008, dest);
                break;
            case noblesse.Request.Command.CHECK_GOODS_LIST:
                ProtoWriter.WriteInt32(12010009, dest);
                break;
            case noblesse.Request.Command.CHANGE_NICK_NAME:
                ProtoWriter.WriteInt32(12010010, dest);
                break;
            case noblesse.Request.Command.ADD_PLAYER_SKILL:
                ProtoWriter.WriteInt32(12010011, dest);
                break;
            case noblesse.Request.Command.CHANGE_PLAYER_SKILL:
                ProtoWriter.WriteInt32(12010012, dest);
                break;
            case noblesse.Request.Command.INVEN_EXTEND:
                ProtoWriter.WriteInt32(12010013, dest);
                break;
            // The post values 12020001 to 12020004 each have a sub-message branch of the same
            // number, from GET_POST_ITEM to GET_POST_IMPROVE_ITEM.
            case noblesse.Request.Command.GET_POST_ITEM:
                ProtoWriter.WriteInt32(12020001, dest);
                break;
            case noblesse.Request.Command.GET_POST_LIST:
                ProtoWriter.WriteInt32(12020002, dest);
                break;
            case noblesse.Request.Command.GET_POST_CHOICE_ITEM:
                ProtoWriter.WriteInt32(12020003, dest);
                break;
            case noblesse.Request.Command.GET_POST_IMPROVE_ITEM:
                ProtoWriter.WriteInt32(12020004, dest);
                break;
            // The event values run from 12030001 to 12030004. EVENT_QUEST_REWARD, 12030004, is the
            // only one of them with no sub-message branch below.
            case noblesse.Request.Command.GET_EVENT_LIST:
                ProtoWriter.WriteInt32(12030001, dest);
                break;
            case noblesse.Request.Command.EVENT_LOGIN_ATTEND:
                ProtoWriter.WriteInt32(12030002, dest);
                break;
            case noblesse.Request.Command.EVENT_QUEST_LIST:
                ProtoWriter.WriteInt32(12030003, dest);
                break;
            case noblesse.Request.Command.EVENT_QUEST_REWARD:
                ProtoWriter.WriteInt32(12030004, dest);
                break;
            // The quest values run from 12040001 to 12040005. Only GET_QUEST_LIST and
            // ATTEND_REWARD have sub-message branches below. QUEST_REWARD, ACCESS_REWARD and
            // PUSH_ITEM_REWARD produce only the required fields and extension data.
            case noblesse.Request.Command.GET_QUEST_LIST:
                ProtoWriter.WriteInt32(12040001, dest);
                break;
            case noblesse.Request.Command.QUEST_REWARD:
                ProtoWriter.WriteInt32(12040002, dest);
                break;
            case noblesse.Request.Command.ACCESS_REWARD:
                ProtoWriter.WriteInt32(12040003, dest);
                break;
            case noblesse.Request.Command.ATTEND_REWARD:
                ProtoWriter.WriteInt32(12040004, dest);
                break;
            case noblesse.Request.Command.PUSH_ITEM_REWARD:
                ProtoWriter.WriteInt32(12040005, dest);
                break;
            // The collection values 12050001 to 12050003 each have a sub-message branch at the
            // same number.
            case noblesse.Request.Command.COLLECTION_LIST:
                ProtoWriter.WriteInt32(12050001, dest);
                break;
            case noblesse.Request.Command.COLLECTION_REWARD:
                ProtoWriter.WriteInt32(12050002, dest);
                break;
            case noblesse.Request.Command.SET_COLLECTION:
                ProtoWriter.WriteInt32(12050003, dest);
                break;
            // No command uses the 1206xxxx range; the friend values start at 12070001.
            // FRIEND_COMMAND, 12070003, is the only friend command without a sub-message branch
            // below.
            case noblesse.Request.Command.GET_FRIEND_LIST:
                ProtoWriter.WriteInt32(12070001, dest);
                break;
            case noblesse.Request.Command.FIND_FRIEND_NAME:
                ProtoWriter.WriteInt32(12070002, dest);
                break;
            case noblesse.Request.Command.FRIEND_COMMAND:
                ProtoWriter.WriteInt32(12070003, dest);
                break;
            case noblesse.Request.Command.SEND_FRIEND_POINT:
                ProtoWriter.WriteInt32(12070004, dest);
                break;
            case noblesse.Request.Command.GET_LAST_LOGIN_UPDATE:
                ProtoWriter.WriteInt32(12070005, dest);
                break;
            // Hero and team values run from 13010001 to 13010016, the longest contiguous run in
            // this switch. All of them except 13010011 have a sub-message branch.
            case noblesse.Request.Command.HERO_COMPOSE:
                ProtoWriter.WriteInt32(13010001, dest);
                break;
            case noblesse.Request.Command.HERO_ENCHANT:
                ProtoWriter.WriteInt32(13010002, dest);
                break;
            case noblesse.Request.Command.HERO_EVOLUTION:
                ProtoWriter.WriteInt32(13010003, dest);
                break;
            case noblesse.Request.Command.HERO_REMODELING:
                ProtoWriter.WriteInt32(13010004, dest);
                break;
            case noblesse.Request.Command.HERO_SKILL_ENCHANT:
                ProtoWriter.WriteInt32(13010005, dest);
                break;
            case noblesse.Request.Command.HERO_TRANSCEND:
                ProtoWriter.WriteInt32(13010006, dest);
                break;
            case noblesse.Request.Command.HERO_WAKE:
                ProtoWriter.WriteInt32(13010007, dest);
                break;
            case noblesse.Request.Command.TEAM_SETTING:
                ProtoWriter.WriteInt32(13010008, dest);
                break;
            case noblesse.Request.Command.DELETE_TEAM_ALL:
                ProtoWriter.WriteInt32(13010009, dest);
                break;
            case noblesse.Request.Command.REMODELING_CHANGE:
                ProtoWriter.WriteInt32(13010010, dest);
                break;
            // MAX_TRANSCENDING_LIMITS writes 13010011 but has no sub-message branch, while
            // TRANSCENDING_LIMITS, 13010012, does. This method never writes a sub-message at field
            // 13010011.
            case noblesse.Request.Command.MAX_TRANSCENDING_LIMITS:
                ProtoWriter.WriteInt32(13010011, dest);
                break;
            case noblesse.Request.Command.TRANSCENDING_LIMITS:
                ProtoWriter.WriteInt32(13010012, dest);
                break;
            case noblesse.Request.Command.COMBINATION_HERO:
                ProtoWriter.WriteInt32(13010013, dest);
                break;
            case noblesse.Request.Command.COMBINATION_LIST:
                ProtoWriter.WriteInt32(13010014, dest);
                break;
            case noblesse.Request.Command.COSTUME_WEAR:
                ProtoWriter.WriteInt32(13010015, dest);
                break;
            case noblesse.Request.Command.SET_HERO_COSTUME:
                ProtoWriter.WriteInt32(13010016, dest);
                break;
            // The item values 13020001 to 13020003 each have a sub-message branch: ITEM_LOCK,
            // SELL_ITEM and CHARACTER_DECOMPOSITION.
            case noblesse.Request.Command.ITEM_LOCK:
                ProtoWriter.WriteInt32(13020001, dest);
                break;
            case noblesse.Request.Command.SELL_ITEM:
                ProtoWriter.WriteInt32(13020002, dest);
                break;
            case noblesse.Request.Command.CHARACTER_DECOMPOSITION:
                ProtoWriter.WriteInt32(13020003, dest);
                break;
            // The equipment values 13030001 to 13030009 each have a sub-message branch of the same
            // number, from EQUIP_ITEM to EQUIP_ITEM_ALL_RELEASE.
            case noblesse.Request.Command.EQUIP_ITEM:
                ProtoWriter.WriteInt32(13030001, dest);
                break;
            case noblesse.Request.Command.ENCHANT_EQUIP_ITEM:
                ProtoWriter.WriteInt32(13030002, dest);
                break;
            case noblesse.Request.Command.EQUIP_ENCHANT_MAIN:
                ProtoWriter.WriteInt32(13030003, dest);
                break;
            case noblesse.Request.Command.EQUIP_OPTION_CHANGE:
                ProtoWriter.WriteInt32(13030004, dest);
                break;
            case noblesse.Request.Command.EVOLUTION_EQUIP_ITEM:
                ProtoWriter.WriteInt32(13030005, dest);
                break;
            case noblesse.Request.Command.UPGRADE_SOUL_WEAPON:
                ProtoWriter.WriteInt32(13030006, dest);
                break;
            case noblesse.Request.Command.COMPOSE_SOUL_WEAPON:
                ProtoWriter.WriteInt32(13030007, dest);
                break;
            case noblesse.Request.Command.CONVERT_HERO_STONE:
                ProtoWriter.WriteInt32(13030008, dest);
                break;
            case noblesse.Request.Command.EQUIP_ITEM_ALL_RELEASE:
                ProtoWriter.WriteInt32(13030009, dest);
                break;
            // USE_COUPON and USE_FRIEND_SUMMON, 15050001 and 15050002, are the only values in the
            // 15xxxxxx range. Neither has a sub-message branch, so their responses consist of the
            // required fields plus extension data.
            case noblesse.Request.Command.USE_COUPON:
                ProtoWriter.WriteInt32(15050001, dest);
                break;
            case noblesse.Request.Command.USE_FRIEND_SUMMON:
                ProtoWriter.WriteInt32(15050002, dest);
                break;
            // The tutorial values run from 16010001 to 16010003. TUTORIAL_STAGE_START is the one
            // without a sub-message branch.
            case noblesse.Request.Command.TUTORIAL_STAGE_START:
                ProtoWriter.WriteInt32(16010001, dest);
                break;
            case noblesse.Request.Command.TUTORIAL_STAGE_END:
                ProtoWriter.WriteInt32(16010002, dest);
                break;
            case noblesse.Request.Command.SET_TUTORIAL_LV:
                ProtoWriter.WriteInt32(16010003, dest);
                break;
            // The story values 16020001 to 16020004 each have a sub-message branch at the same
            // number.
            case noblesse.Request.Command.START_STORY_STAGE:
                ProtoWriter.WriteInt32(16020001, dest);
                break;
            case noblesse.Request.Command.END_STORY_STAGE:
                ProtoWriter.WriteInt32(16020002, dest);
                break;
            case noblesse.Request.Command.CLEAR_STAGE_LIST:
                ProtoWriter.WriteInt32(16020003, dest);
                break;
            // STORY_STAR_REWARD pairs with sub-message field 16020004, whose C# type is spelled
            // StoryStartReward. Because the command name and the type name differ, a search by one
            // does not find the other.
            case noblesse.Request.Command.STORY_STAR_REWARD:
                ProtoWriter.WriteInt32(16020004, dest);
                break;
            // The daily dungeon values 16030001 and 16030002 both have sub-message branches.
            case noblesse.Request.Command.START_DAILY_DUNGEON:
                ProtoWriter.WriteInt32(16030001, dest);
                break;
            case noblesse.Request.Command.END_DAILY_DUNGEON:
                ProtoWriter.WriteInt32(16030002, dest);
                break;
            // The wave dungeon values run from 16040001 to 16040008. WAVE_DUNGEON_SAVE, 16040005,
            // is the only one without a sub-message branch.
            case noblesse.Request.Command.START_WAVE_DUNGEON:
                ProtoWriter.WriteInt32(16040001, dest);
                break;
            case noblesse.Request.Command.END_WAVE_DUNGEON:
                ProtoWriter.WriteInt32(16040002, dest);
                break;
            case noblesse.Request.Command.WAKE_CHANGE:
                ProtoWriter.WriteInt32(16040003, dest);
                break;
            case noblesse.Request.Command.WAVE_DUNGEON_INFO:
                ProtoWriter.WriteInt32(16040004, dest);
                break;
            case noblesse.Request.Command.WAVE_DUNGEON_SAVE:
                ProtoWriter.WriteInt32(16040005, dest);
                break;
            case noblesse.Request.Command.WAVE_GUAGE_REWARD:
                ProtoWriter.WriteInt32(16040006, dest);
                break;
            case noblesse.Request.Command.WAVE_RANK_REWARD:
                ProtoWriter.WriteInt32(16040007, dest);
                break;
            case noblesse.Request.Command.WAVE_RANKING_LIST:
                ProtoWriter.WriteInt32(16040008, dest);
                break;
            // The tower values 16050001 and 16050002, and the secret dungeon values 16060001 to
            // 16060003 below, all have sub-message branches at the same numbers.
            case noblesse.Request.Command.START_TOWER_DUNGEON:
                ProtoWriter.WriteInt32(16050001, dest);
                break;
            case noblesse.Request.Command.END_TOWER_DUNGEON:
                ProtoWriter.WriteInt32(16050002, dest);
                break;
            case noblesse.Request.Command.START_SECRET_DUNGEON:
                ProtoWriter.WriteInt32(16060001, dest);
                break;
            case noblesse.Request.Command.END_SECRET_DUNGEON:
                ProtoWriter.WriteInt32(16060002, dest);
                break;
            case noblesse.Request.Command.SECRET_DUNGEON_LIST:
                ProtoWriter.WriteInt32(16060003, dest);
                break;
            // The PvP values 16070001 to 16070008 each have a sub-message branch,
            // FRIEND_SHIP_FIGHT included.
            case noblesse.Request.Command.START_PVP:
                ProtoWriter.WriteInt32(16070001, dest);
                break;
            case noblesse.Request.Command.END_PVP:
                ProtoWriter.WriteInt32(16070002, dest);
                break;
            case noblesse.Request.Command.GET_PVP_INFO:
                ProtoWriter.WriteInt32(16070003, dest);
                break;
            case noblesse.Request.Command.GET_PVP_LIST:
                ProtoWriter.WriteInt32(16070004, dest);
                break;
            case noblesse.Request.Command.PVP_GUAGE_REWARD:
                ProtoWriter.WriteInt32(16070005, dest);
                break;
            case noblesse.Request.Command.PVP_RANK_REWARD:
                ProtoWriter.WriteInt32(16070006, dest);
                break;
            case noblesse.Request.Command.PVP_RECORD:
                ProtoWriter.WriteInt32(16070007, dest);
                break;
            case noblesse.Request.Command.FRIEND_SHIP_FIGHT:
                ProtoWriter.WriteInt32(16070008, dest);
                break;
            // The stamina battle values run from 16080001 to 16080005. STAMINA_BATTLE_START alone
            // has no sub-message branch.
            case noblesse.Request.Command.STAMINA_BATTLE_START:
                ProtoWriter.WriteInt32(16080001, dest);
                break;
            case noblesse.Request.Command.STAMINA_BATTLE_END:
                ProtoWriter.WriteInt32(16080002, dest);
                break;
            case noblesse.Request.Command.STAMINA_BATTLE_INFO:
                ProtoWriter.WriteInt32(16080003, dest);
                break;
            case noblesse.Request.Command.STAMINA_BATTLE_RANK:
                ProtoWriter.WriteInt32(16080004, dest);
                break;
            case noblesse.Request.Command.STAMINA_BATTLE_REMATCH:
                ProtoWriter.WriteInt32(16080005, dest);
                break;
            // The power warfare values 16090001 to 16090006, and the adventure values 16100001 to
            // 16100003 below, all have sub-message branches at the same numbers.
            case noblesse.Request.Command.POWER_WARFARE_COMBAT_START:
                ProtoWriter.WriteInt32(16090001, dest);
                break;
            case noblesse.Request.Command.POWER_WARFARE_COMBAT_END:
                ProtoWriter.WriteInt32(16090002, dest);
                break;
            case noblesse.Request.Command.CHOICE_OF_POWER_WARFARE:
                ProtoWriter.WriteInt32(16090003, dest);
                break;
            case noblesse.Request.Command.POWER_WARFARE_INFO:
                ProtoWriter.WriteInt32(16090004, dest);
                break;
            case noblesse.Request.Command.POWER_WARFARE_RANK:
                ProtoWriter.WriteInt32(16090005, dest);
                break;
            case noblesse.Request.Command.POWER_WARFARE_ZONE_INFO:
                ProtoWriter.WriteInt32(16090006, dest);
                break;
            case noblesse.Request.Command.ADVENTURE_START:
                ProtoWriter.WriteInt32(16100001, dest);
                break;
            case noblesse.Request.Command.ADVENTURE_END:
                ProtoWriter.WriteInt32(16100002, dest);
                break;
            case noblesse.Request.Command.ADVENTURE_INFO:
                ProtoWriter.WriteInt32(16100003, dest);
                break;
            // The guild values begin at 18010001; no command uses the 17xxxxxx range. Each of
            // 18010001 to 18010005 has a sub-message branch.
            case noblesse.Request.Command.CREATE_GUILD:
                ProtoWriter.WriteInt32(18010001, dest);
                break;
            case noblesse.Request.Command.GET_GUILD_INFO:
                ProtoWriter.WriteInt32(18010002, dest);
                break;
            case noblesse.Request.Command.GET_GUILD_MEMBER:
                ProtoWriter.WriteInt32(18010003, dest);
                break;
            case noblesse.Request.Command.CHECK_JOIN_GUILD:
                ProtoWriter.WriteInt32(18010004, dest);
                break;
            case noblesse.Request.Command.FIND_GUILD_INFO:
                ProtoWriter.WriteInt32(18010005, dest);
                break;
            // The guild management values run from 18020001 to 18020019. The ones with no
            // sub-message branch below are GUILD_CHANGE_GRADE, GUILD_EDIT_JOIN_OPTION,
            // GUILD_EMBLEM_CHANGE, GUILD_MSG_EDIT, GUILD_NAME_CHECK, GUILD_NOTIFY_EDIT,
            // GUILD_WAIT_CANCEL, GUILD_WITH_DRAW and GUILD_MEMBER_MSG_EDIT.
            case noblesse.Request.Command.GUILD_ACCEPT:
                ProtoWriter.WriteInt32(18020001, dest);
                break;
            case noblesse.Request.Command.GUILD_ATTEND:
                ProtoWriter.WriteInt32(18020002, dest);
                break;
            case noblesse.Request.Command.GUILD_CHANGE_GRADE:
                ProtoWriter.WriteInt32(18020003, dest);
                break;
            case noblesse.Request.Command.GUILD_DETAIL_INFO:
                ProtoWriter.WriteInt32(18020004, dest);
                break;
            case noblesse.Request.Command.GUILD_EDIT_JOIN_OPTION:
                ProtoWriter.WriteInt32(18020005, dest);
                break;
            case noblesse.Request.Command.GUILD_EMBLEM_CHANGE:
                ProtoWriter.WriteInt32(18020006, dest);
                break;
            case noblesse.Request.Command.GUILD_JOIN:
                ProtoWriter.WriteInt32(18020007, dest);
                break;
            case noblesse.Request.Command.GUILD_LIST:
                ProtoWriter.WriteInt32(18020008, dest);
                break;
            case noblesse.Request.Command.GUILD_MASTER_CHANGE:
                ProtoWriter.WriteInt32(18020009, dest);
                break;
            case noblesse.Request.Command.GUILD_MSG_EDIT:
                ProtoWriter.WriteInt32(18020010, dest);
                break;
            case noblesse.Request.Command.GUILD_NAME_CHANGE:
                ProtoWriter.WriteInt32(18020011, dest);
                break;
            case noblesse.Request.Command.GUILD_NAME_CHECK:
                ProtoWriter.WriteInt32(18020012, dest);
                break;
            case noblesse.Request.Command.GUILD_NEWS_LIST:
                ProtoWriter.WriteInt32(18020013, dest);
                break;
            case noblesse.Request.Command.GUILD_NOTIFY_EDIT:
                ProtoWriter.WriteInt32(18020014, dest);
                break;
            case noblesse.Request.Command.GUILD_WAIT_CANCEL:
                ProtoWriter.WriteInt32(18020015, dest);
                break;
            case noblesse.Request.Command.GUILD_WITH_DRAW:
                ProtoWriter.WriteInt32(18020016, dest);
                break;
            case noblesse.Request.Command.GUILD_MEMBER_KICK:
                ProtoWriter.WriteInt32(18020017, dest);
                break;
            case noblesse.Request.Command.GUILD_MEMBER_MSG_EDIT:
                ProtoWriter.WriteInt32(18020018, dest);
                break;
            case noblesse.Request.Command.GUILD_MEMBER_RAID_INFO:
                ProtoWriter.WriteInt32(18020019, dest);
                break;
            // The guild battle values run from 18030001 to 18030008. GUILD_BATTLE_END and
            // SAVE_GUILD_BATTLE_POSITION have no sub-message branch.
            case noblesse.Request.Command.GUILD_BATTLE_ENTER:
                ProtoWriter.WriteInt32(18030001, dest);
                break;
            case noblesse.Request.Command.GUILD_BATTLE_END:
                ProtoWriter.WriteInt32(18030002, dest);
                break;
            case noblesse.Request.Command.GUILD_BATTLE_INFO:
                ProtoWriter.WriteInt32(18030003, dest);
                break;
            case noblesse.Request.Command.GUILD_BATTLE_RANK:
                ProtoWriter.WriteInt32(18030004, dest);
                break;
            case noblesse.Request.Command.GUILD_BATTLE_LOG:
                ProtoWriter.WriteInt32(18030005, dest);
                break;
            case noblesse.Request.Command.GUILD_BATTLE_DAILY_LOG:
                ProtoWriter.WriteInt32(18030006, dest);
                break;
            case noblesse.Request.Command.GET_GUILD_BATTLE_POSITION:
                ProtoWriter.WriteInt32(18030007, dest);
                break;
            case noblesse.Request.Command.SAVE_GUILD_BATTLE_POSITION:
                ProtoWriter.WriteInt32(18030008, dest);
                break;
            // The member combat values jump to 18030101 to 18030103 inside the same 1803xxxx
            // block, and all three have sub-message branches. Guild battle values added below
            // 18030101 would not collide with them.
            case noblesse.Request.Command.GUILD_BATTLE_MEMBER_COMBAT_START:
                ProtoWriter.WriteInt32(18030101, dest);
                break;
            case noblesse.Request.Command.GUILD_BATTLE_MEMBER_COMBAT_END:
                ProtoWriter.WriteInt32(18030102, dest);
                break;
            case noblesse.Request.Command.GUILD_BATTLE_MEMBER_COMBAT_INFO:
                ProtoWriter.WriteInt32(18030103, dest);
                break;
            // The raid values run from 18040001 to 18040007. GUILD_RAID_HERO_ADD, 18040004, has no
            // sub-message branch. GUILD_RAID_HERO_REWARD pairs with the field whose type is
            // spelled GuildRaidHeorReward.
            case noblesse.Request.Command.GUILD_RAID_START:
                ProtoWriter.WriteInt32(18040001, dest);
                break;
            case noblesse.Request.Command.GUILD_RAID_END:
                ProtoWriter.WriteInt32(18040002, dest);
                break;
            case noblesse.Request.Command.GUILD_RAID_DAMAGE_RANK:
                ProtoWriter.WriteInt32(18040003, dest);
                break;
            case noblesse.Request.Command.GUILD_RAID_HERO_ADD:
                ProtoWriter.WriteInt32(18040004, dest);
                break;
            case noblesse.Request.Command.GUILD_RAID_HERO_REWARD:
                ProtoWriter.WriteInt32(18040005, dest);
                break;
            case noblesse.Request.Command.GUILD_RAID_INFO:
                ProtoWriter.WriteInt32(18040006, dest);
                break;
            case noblesse.Request.Command.GUILD_RAID_RANK:
                ProtoWriter.WriteInt32(18040007, dest);
                break;
            default:
                // A command value without a case, such as an integer cast to the enum that names
                // no member, ends up here, and ThrowEnumException raises an exception. The field 1
                // tag is already in dest, so the stream holds a tag with no value when the
                // exception propagates. The serial, the result and any sub-messages are never
                // written.
                ProtoWriter.ThrowEnumException(dest, command);
                break;
            }
            // The serial is copied to a local and written as it is, with no range check. Field 2
            // is always present, so even a serial of 0 costs two bytes: one tag byte and one value
            // byte.
            int serial = obj.serial;
            // The field 2 tag is (2 << 3) | 0 = 16, a single byte, written right before the serial
            // value.
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            // WriteInt32 encodes non-negative values as plain varints, so a serial of 300 becomes
            // two bytes, 0xAC 0x02. A negative serial is sign-extended to 64 bits and takes ten
            // bytes, as protobuf int32 encoding always does for negatives.
            ProtoWriter.WriteInt32(serial, dest);
            // The result, like the command, is read once into a local so that the switch and its
            // default branch see the same value.
            noblesse.Response.Result result = obj.result;
            // The field 3 tag is (3 << 3) | 0 = 24, a single byte. As with field 1, it is written
            // before the switch, and the matching case supplies the value.
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            // Result codes map to small numbers: 0 to 95, then 200 to 206, then 220 to 252. Values
            // below 128 encode in one varint byte and values from 200 up in two. A response
            // carrying a code from the upper ranges is therefore one byte longer than one carrying
            // a low code.
            switch (result) {
            // SUCCESS is written explicitly as 0 instead of leaving field 3 out, so a reader never
            // has to infer success from a missing field. The value takes one byte, which makes
            // field 3 two bytes in all.
            case noblesse.Response.Result.SUCCESS:
                ProtoWriter.WriteInt32(0, dest);
                break;
            // From FAILURE on, the codes count up by one from 1 with no gaps through 95. Because
            // each case names its own number, inserting a case does not shift any other value. A
            // new code still has to use a number not already listed, or a reader could not tell
            // the two apart.
            case noblesse.Response.Result.FAILURE:
                ProtoWriter.WriteInt32(1, dest);
                break;
            case noblesse.Response.Result.FIELD_MISSING:
                ProtoWriter.WriteInt32(2, dest);
                break;
            case noblesse.Response.Result.SESSION_EXPIRED:
                ProtoWriter.WriteInt32(3, dest);
                break;
            case noblesse.Response.Result.USER_NOT_FOUND:
                ProtoWriter.WriteInt32(4, dest);
                break;
            case noblesse.Response.Result.USER_BLOCKED:
                ProtoWriter.WriteInt32(5, dest);
                break;
            case noblesse.Response.Result.USER_WITHDRAW:
                ProtoWriter.WriteInt32(6, dest);
                break;
            case noblesse.Response.Result.EXIST_NICKNAME_TOKEN:
                ProtoWriter.WriteInt32(7, dest);
                break;
            case noblesse.Response.Result.USER_INVALID:
                ProtoWriter.WriteInt32(8, dest);
                break;
            case noblesse.Response.Result.ITEM_INVALID:
                ProtoWriter.WriteInt32(9, dest);
                break;
            case noblesse.Response.Result.TEAM_INVALID:
                ProtoWriter.WriteInt32(10, dest);
                break;
            case noblesse.Response.Result.EXIST_TEAM_HERO:
                ProtoWriter.WriteInt32(11, dest);
                break;
            case noblesse.Response.Result.NOT_EMPTY_TEAM_SLOT:
                ProtoWriter.WriteInt32(12, dest);
                break;
            case noblesse.Response.Result.DELETE_LEADER_ERROR:
                ProtoWriter.WriteInt32(13, dest);
                break;
            case noblesse.Response.Result.EMPTY_TEAM_SLOT:
                ProtoWriter.WriteInt32(14, dest);
                break;
            case noblesse.Response.Result.TEAM_SLOT_INVALID:
                ProtoWriter.WriteInt32(15, dest);
                break;
            case noblesse.Response.Result.MOVE_SLOT_INVALID:
                ProtoWriter.WriteInt32(16, dest);
                break;
            // LAST_PLAY_MODE_NOT_MATCH and LAST_PLAY_ID_NOT_MATCH write 17 and 18. They are
            // separate numbers, so a reader can tell from field 3 alone which of the two
            // conditions was reported.
            case noblesse.Response.Result.LAST_PLAY_MODE_NOT_MATCH:
                ProtoWriter.WriteInt32(17, dest);
                break;
            case noblesse.Response.Result.LAST_PLAY_ID_NOT_MATCH:
                ProtoWriter.WriteInt32(18, dest);
                break;
            case noblesse.Response.Result.EXIST_TEAM_GROUP:
                ProtoWriter.WriteInt32(19, dest);
                break;
            case noblesse.Response.Result.INVALID_RESOURCE:
                ProtoWriter.WriteInt32(20, dest);
                break;
            case noblesse.Response.Result.PREVIOUS_STAGE_ERROR:
                ProtoWriter.WriteInt32(21, dest);
                break;
            case noblesse.Response.Result.ENERGY_LACK:
                ProtoWriter.WriteInt32(22, dest);
                break;
            case noblesse.Response.Result.ATTACH_TEAM_HERO:
                ProtoWriter.WriteInt32(23, dest);
                break;
            case noblesse.Response.Result.LOCK_ITEM:
                ProtoWriter.WriteInt32(24, dest);
                break;
            case noblesse.Response.Result.MAX_ENCHANT:
                ProtoWriter.WriteInt32(25, dest);
                break;
            case noblesse.Response.Result.MONEY_LACK:
                ProtoWriter.WriteInt32(26, dest);
                break;
            case noblesse.Response.Result.GRADE_ERROR:
                ProtoWriter.WriteInt32(27, dest);
                break;
            case noblesse.Response.Result.LEVEL_ERROR:
                ProtoWriter.WriteInt32(28, dest);
                break;
            case noblesse.Response.Result.ENCHANT_ERROR:
                ProtoWriter.WriteInt32(29, dest);
                break;
            case noblesse.Response.Result.ITEM_COUNT_LACK:
                ProtoWriter.WriteInt32(30, dest);
                break;
            case noblesse.Response.Result.MATERIAL_ERROR:
                ProtoWriter.WriteInt32(31, dest);
                break;
            case noblesse.Response.Result.MAX_TRANSCEND:
                ProtoWriter.WriteInt32(32, dest);
                break;
            case noblesse.Response.Result.EQUIP_SLOT_TYPE_ERROR:
                ProtoWriter.WriteInt32(33, dest);
                break;
            case noblesse.Response.Result.EMPTY_EQUIP_ITEM:
                ProtoWriter.WriteInt32(34, dest);
                break;
            case noblesse.Response.Result.TICKET_LACK:
                ProtoWriter.WriteInt32(35, dest);
                break;
            case noblesse.Response.Result.CASH_LACK:
                ProtoWriter.WriteInt32(36, dest);
                break;
            case noblesse.Response.Result.VERSION_CHECK_FAIL:
                ProtoWriter.WriteInt32(37, dest);
                break;
            case noblesse.Response.Result.FRIEND_MAX_COUNT:
                ProtoWriter.WriteInt32(38, dest);
                break;
            case noblesse.Response.Result.FRIEND_DELETE_MAX:
                ProtoWriter.WriteInt32(39, dest);
                break;
            // INVEN_MAX writes 40, while the similarly named INVEN_MAX_HERO, INVEN_MAX_BLOODSTONE
            // and INVEN_MAX_SOULWEAPON write 248 to 250. Related names do not share a number range
            // here, so code matching on the number has to list each value.
            case noblesse.Response.Result.INVEN_MAX:
                ProtoWriter.WriteInt32(40, dest);
                break;
            // Only the number 41 reaches the wire for GET_POAST_ITEM_ALL_ERROR, and only 67 for
            // SAME_COUOPN_GROUP below. Renaming either enum member would leave the output
            // unchanged as long as this case keeps its number.
            case noblesse.Response.Result.GET_POAST_ITEM_ALL_ERROR:
                ProtoWriter.WriteInt32(41, dest);
                break;
            case noblesse.Response.Result.POST_TYPE_ITEM_ERROR:
                ProtoWriter.WriteInt32(42, dest);
                break;
            case noblesse.Response.Result.FIND_FRIEND_FAIL:
                ProtoWriter.WriteInt32(43, dest);
                break;
            case noblesse.Response.Result.END_SECRET_DUNGEON:
                ProtoWriter.WriteInt32(44, dest);
                break;
            case noblesse.Response.Result.SECRET_DUNGEON_ID_FAIL:
                ProtoWriter.WriteInt32(45, dest);
                break;
            case noblesse.Response.Result.FRIEND_SUMMON_TIME_ERROR:
                ProtoWriter.WriteInt32(46, dest);
                break;
            case noblesse.Response.Result.LOW_LEVEL:
                ProtoWriter.WriteInt32(47, dest);
                break;
            case noblesse.Response.Result.PVP_MATCH_NOT_USER:
                ProtoWriter.WriteInt32(48, dest);
                break;
            case noblesse.Response.Result.REVENGE_FAIL:
                ProtoWriter.WriteInt32(49, dest);
                break;
            case noblesse.Response.Result.FRIEND_POINT_LACK:
                ProtoWriter.WriteInt32(50, dest);
                break;
            case noblesse.Response.Result.MILEAGE_LACK:
                ProtoWriter.WriteInt32(51, dest);
                break;
            case noblesse.Response.Result.FREE_TIME_ERROR:
                ProtoWriter.WriteInt32(52, dest);
                break;
            case noblesse.Response.Result.INVALID_PREV_SKILL:
                ProtoWriter.WriteInt32(53, dest);
                break;
            case noblesse.Response.Result.EXIST_GUILD_NAME:
                ProtoWriter.WriteInt32(54, dest);
                break;
            case noblesse.Response.Result.JOIN_GUILD_INVALID:
                ProtoWriter.WriteInt32(55, dest);
                break;
            case noblesse.Response.Result.INVALID_GUILD_INFO:
                ProtoWriter.WriteInt32(56, dest);
                break;
            case noblesse.Response.Result.DUPLICATION_REWARD:
                ProtoWriter.WriteInt32(57, dest);
                break;
            case noblesse.Response.Result.QUEST_ACTION_LACK:
                ProtoWriter.WriteInt32(58, dest);
                break;
            case noblesse.Response.Result.GUILD_MEMBER_MAX:
                ProtoWriter.WriteInt32(59, dest);
                break;
            case noblesse.Response.Result.GUILD_JOIN_MEMBER:
                ProtoWriter.WriteInt32(60, dest);
                break;
            case noblesse.Response.Result.GUILD_CONTENTS_TIME_ERROR:
                ProtoWriter.WriteInt32(61, dest);
                break;
            case noblesse.Response.Result.GUILD_ATTEND_TIME_ERROR:
                ProtoWriter.WriteInt32(62, dest);
                break;
            case noblesse.Response.Result.GUILD_GRADE_ERROR:
                ProtoWriter.WriteInt32(63, dest);
                break;
            case noblesse.Response.Result.GUILD_DROP_ERROR_CNT:
                ProtoWriter.WriteInt32(64, dest);
                break;
            // DUPLICATED_PAY_ID writes 65, and DUPLICATED_USER further down writes 73. Despite the
            // similar names they are independent codes, each fixed by its own case.
            case noblesse.Response.Result.DUPLICATED_PAY_ID:
                ProtoWriter.WriteInt32(65, dest);
                break;
            case noblesse.Response.Result.INVALID_COUPON:
                ProtoWriter.WriteInt32(66, dest);
                break;
            case noblesse.Response.Result.SAME_COUOPN_GROUP:
                ProtoWriter.WriteInt32(67, dest);
                break;
            case noblesse.Response.Result.HERO_SKILL_LEVEL_ERROR:
                ProtoWriter.WriteInt32(68, dest);
                break;
            case noblesse.Response.Result.SKILL_SCROLL_LACK:
                ProtoWriter.WriteInt32(69, dest);
                break;
            case noblesse.Response.Result.TUTORIAL_ERROR:
                ProtoWriter.WriteInt32(70, dest);
                break;
            case noblesse.Response.Result.EXTEND_INVEN_MAX:
                ProtoWriter.WriteInt32(71, dest);
                break;
            case noblesse.Response.Result.STORY_STAR_LACK:
                ProtoWriter.WriteInt32(72, dest);
                break;
            case noblesse.Response.Result.DUPLICATED_USER:
                ProtoWriter.WriteInt32(73, dest);
                break;
            case noblesse.Response.Result.BUY_PACKAGE_ITEM_TIME_ERROR:
                ProtoWriter.WriteInt32(74, dest);
                break;
            case noblesse.Response.Result.BUY_PACKAGE_ITEM_MAX:
                ProtoWriter.WriteInt32(75, dest);
                break;
            case noblesse.Response.Result.BUY_PACKAGE_PREV_ERROR:
                ProtoWriter.WriteInt32(76, dest);
                break;
            case noblesse.Response.Result.HONOR_POINT_LACK:
                ProtoWriter.WriteInt32(77, dest);
                break;
            case noblesse.Response.Result.DIFFERENT_GUILD:
                ProtoWriter.WriteInt32(78, dest);
                break;
            case noblesse.Response.Result.EVENT_ATTEND_NOT_OPEN:
                ProtoWriter.WriteInt32(79, dest);
                break;
            case noblesse.Response.Result.PREVIOUS_INDEX_ERROR:
                ProtoWriter.WriteInt32(80, dest);
                break;
            case noblesse.Response.Result.ACCESS_TIME_ERROR:
                ProtoWriter.WriteInt32(81, dest);
                break;
            case noblesse.Response.Result.RANK_CALC_TIME:
                ProtoWriter.WriteInt32(82, dest);
                break;
            case noblesse.Response.Result.RAID_TEAM_ERROR:
                ProtoWriter.WriteInt32(83, dest);
                break;
            case noblesse.Response.Result.RAID_TEAM_ADD_ERROR:
                ProtoWriter.WriteInt32(84, dest);
                break;
            case noblesse.Response.Result.RAID_REWARD_ERROR:
                ProtoWriter.WriteInt32(85, dest);
                break;
            case noblesse.Response.Result.RAID_GUILD_MEMBER:
                ProtoWriter.WriteInt32(86, dest);
                break;
            case noblesse.Response.Result.RAID_GUILD_HELPER_ERROR:
                ProtoWriter.WriteInt32(87, dest);
                break;
            case noblesse.Response.Result.RAID_TIME_OVER:
                ProtoWriter.WriteInt32(88, dest);
                break;
            case noblesse.Response.Result.GUILD_COIN_LACK:
                ProtoWriter.WriteInt32(89, dest);
                break;
            case noblesse.Response.Result.CHAOS_BATTLE_USER:
                ProtoWriter.WriteInt32(90, dest);
                break;
            case noblesse.Response.Result.CHAOS_BATTLE_LIST_EMPTY:
                ProtoWriter.WriteInt32(91, dest);
                break;
            case noblesse.Response.Result.CHAOS_TARGET_INFO_ERROR:
                ProtoWriter.WriteInt32(92, dest);
                break;
            case noblesse.Response.Result.CHAOS_REFRESH_TIME_ERROR:
                ProtoWriter.WriteInt32(93, dest);
                break;
            case noblesse.Response.Result.COMBINATION_COOL_TIME:
                ProtoWriter.WriteInt32(94, dest);
                break;
            case noblesse.Response.Result.PMANG_API_ERROR:
                ProtoWriter.WriteInt32(95, dest);
                break;
            // The codes jump from 95 to 200 here, and this switch produces none of 96 to 199. From
            // 200 up each value needs two varint bytes; 200 encodes as 0xC8 0x01.
            case noblesse.Response.Result.INVALID_GUILD_BATTLE_POSITION:
                ProtoWriter.WriteInt32(200, dest);
                break;
            case noblesse.Response.Result.INVALID_GUILD_BATTLE_RANK:
                ProtoWriter.WriteInt32(201, dest);
                break;
            case noblesse.Response.Result.INVALID_GUILD_BATTLE_TARGET_UID:
                ProtoWriter.WriteInt32(202, dest);
                break;
            case noblesse.Response.Result.INVALID_GUILD_BATTLE_TEAM:
                ProtoWriter.WriteInt32(203, dest);
                break;
            case noblesse.Response.Result.GUILD_BATTLE_TARGET_COMBAT:
                ProtoWriter.WriteInt32(204, dest);
                break;
            case noblesse.Response.Result.GUILD_BATTLE_TARGET_HP_ZERO:
                ProtoWriter.WriteInt32(205, dest);
                break;
            case noblesse.Response.Result.SHOP_HOT_DEAL_DAY_ERROR:
                ProtoWriter.WriteInt32(206, dest);
                break;
            // After SHOP_HOT_DEAL_DAY_ERROR at 206, the numbering resumes at 220 with
            // EVENT_COIN_LACK, so 207 to 219 are not produced here.
            case noblesse.Response.Result.EVENT_COIN_LACK:
                ProtoWriter.WriteInt32(220, dest);
                break;
            case noblesse.Response.Result.REMODELING_INVALID:
                ProtoWriter.WriteInt32(221, dest);
                break;
            case noblesse.Response.Result.HALL_OF_FAME_INVALID:
                ProtoWriter.WriteInt32(222, dest);
                break;
            case noblesse.Response.Result.INVALID_ADVENTURE:
                ProtoWriter.WriteInt32(223, dest);
                break;
            case noblesse.Response.Result.SAME_CHARACTER_GROUP:
                ProtoWriter.WriteInt32(224, dest);
                break;
            case noblesse.Response.Result.INVALID_ADVENTURE_CHARACTER_MIN:
                ProtoWriter.WriteInt32(225, dest);
                break;
            case noblesse.Response.Result.INVALID_ADVENTURE_CHARACTER_MAX:
                ProtoWriter.WriteInt32(226, dest);
                break;
            case noblesse.Response.Result.CHARACTER_ALREADY_ADVENTURE:
                ProtoWriter.WriteInt32(227, dest);
                break;
            case noblesse.Response.Result.INVALID_ADVENTURE_CHARACTER:
                ProtoWriter.WriteInt32(228, dest);
                break;
            case noblesse.Response.Result.NO_POWER_WARFARE:
                ProtoWriter.WriteInt32(229, dest);
                break;
            case noblesse.Response.Result.EQUIP_ITEM_INVALID:
                ProtoWriter.WriteInt32(230, dest);
                break;
            case noblesse.Response.Result.SOUL_WEAPON_ITEM_INVALID:
                ProtoWriter.WriteInt32(231, dest);
                break;
            case noblesse.Response.Result.SOUL_WEAPON_SLOT_TYPE_ERROR:
                ProtoWriter.WriteInt32(232, dest);
                break;
            case noblesse.Response.Result.INVALID_POWER_WARFARE_UID:
                ProtoWriter.WriteInt32(233, dest);
                break;
            case noblesse.Response.Result.INVALID_POWER_WARFARE_CHOICE_TIME:
                ProtoWriter.WriteInt32(234, dest);
                break;
            case noblesse.Response.Result.INVALID_CHANGE_POWER_WARFARE_UID:
                ProtoWriter.WriteInt32(235, dest);
                break;
            case noblesse.Response.Result.INVALID_POWER_WARFARE_TIME:
                ProtoWriter.WriteInt32(236, dest);
                break;
            case noblesse.Response.Result.INVALID_POWER_WARFARE_ZONE_NUMBER:
                ProtoWriter.WriteInt32(237, dest);
                break;
            case noblesse.Response.Result.INVALID_POWER_WARFARE_USER_ZONE_DATA:
                ProtoWriter.WriteInt32(238, dest);
                break;
            case noblesse.Response.Result.INVALID_POWER_WARFARE_ZONE_DATA:
                ProtoWriter.WriteInt32(239, dest);
                break;
            case noblesse.Response.Result.INVALID_USER_POWER_WARFARE_DATA:
                ProtoWriter.WriteInt32(240, dest);
                break;
            case noblesse.Response.Result.INVALID_POWER_WARFARE_DATA:
                ProtoWriter.WriteInt32(241, dest);
                break;
            case noblesse.Response.Result.POWER_WARFARE_TRUCE_TIME:
                ProtoWriter.WriteInt32(242, dest);
                break;
            case noblesse.Response.Result.EMPTY_SOUL_WEAPON_ITEM:
                ProtoWriter.WriteInt32(243, dest);
                break;
            case noblesse.Response.Result.SOUL_WEAPON_GRADE_NOT_CORRECT:
                ProtoWriter.WriteInt32(244, dest);
                break;
            case noblesse.Response.Result.CHARACTER_INVALID:
                ProtoWriter.WriteInt32(245, dest);
                break;
            case noblesse.Response.Result.SOUL_FRAGMENT_LACK:
                ProtoWriter.WriteInt32(246, dest);
                break;
            case noblesse.Response.Result.MAX_ENCHANT_NOT:
                ProtoWriter.WriteInt32(247, dest);
                break;
            case noblesse.Response.Result.INVEN_MAX_HERO:
                ProtoWriter.WriteInt32(248, dest);
                break;
            case noblesse.Response.Result.INVEN_MAX_BLOODSTONE:
                ProtoWriter.WriteInt32(249, dest);
                break;
            case noblesse.Response.Result.INVEN_MAX_SOULWEAPON:
                ProtoWriter.WriteInt32(250, dest);
                break;
            case noblesse.Response.Result.GUILD_JOIN_WARFARE_ERROR:
                ProtoWriter.WriteInt32(251, dest);
                break;
            // POWER_WARFARE_SEASON_NOT_FOUND, 252, is the highest result value in the switch. It
            // encodes as 0xFC 0x01, still two bytes.
            case noblesse.Response.Result.POWER_WARFARE_SEASON_NOT_FOUND:
                ProtoWriter.WriteInt32(252, dest);
                break;
            default:
                // An unmapped result throws just as an unmapped command does. By this point fields
                // 1 and 2 and the field 3 tag are already in dest, and no sub-message or extension
                // data follows them.
                ProtoWriter.ThrowEnumException(dest, result);
                break;
            }
            // From here on, each optional sub-message is written only when its reference is
            // non-null. Every sub-message that is set gets written, whatever command field 1
            // holds, so a response with two of them set carries both. Fields go out in ascending
            // field-number order, from 11000002 to 19000005.
            noblesse.Response.CheckUpdate check_update;
            // The assignment inside the condition reads the member once. The instance tested for
            // null is therefore the same one handed to StartSubItem and to Write.
            if ((check_update = obj.check_update) != null)
            {
                // The tag for field 11000002 with wire type String (2) is 11000002 × 8 + 2 =
                // 88000018. That lies between 2^21 and 2^28, so it takes four varint bytes. Every
                // sub-message tag in this method falls in that range and costs four bytes.
                ProtoWriter.WriteFieldHeader(11000002, WireType.String, dest);
                // StartSubItem opens a length-delimited section for the nested message and returns
                // a token. The length prefix is not known until the nested Write finishes, which
                // is why the token has to be passed back to EndSubItem.
                SubItemToken token = ProtoWriter.StartSubItem(check_update, dest);
                // Calls the Write overload for noblesse.Response.CheckUpdate in this class, which
                // writes the nested fields into the open section. If that call throws, EndSubItem
                // is never reached, the section is left open, and the exception propagates to the
                // caller.
                noblesse_serializer.Write(check_update, dest);
                // EndSubItem closes the section with the token from StartSubItem and completes the
                // length prefix. Start and End calls must pair in nesting order, so no other
                // sub-item at this level may start between them.
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.LoginUser login_user;
            if ((login_user = obj.login_user) != null)
            {
                // LoginUser goes to field 11000003. Its tag is 11000003 × 8 + 2 = 88000026, again
                // four bytes, followed by the length prefix and the nested body.
                ProtoWriter.WriteFieldHeader(11000003, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(login_user, dest);
                noblesse_serializer.Write(login_user, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.RegisterUser register_user;
            if ((register_user = obj.register_user) != null)
            {
                ProtoWriter.WriteFieldHeader(11000004, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(register_user, dest);
                noblesse_serializer.Write(register_user, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.DirectLogin direct_login;
            if ((direct_login = obj.direct_login) != null)
            {
                ProtoWriter.WriteFieldHeader(11000005, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(direct_login, dest);
                noblesse_serializer.Write(direct_login, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.GetUserInfo get_user_info;
            if ((get_user_info = obj.get_user_info) != null)
            {
                // The field numbers jump from 11000005 to 11000101 between direct_login and
                // get_user_info, in step with the command values. Nothing is written between the
                // two.
                ProtoWriter.WriteFieldHeader(11000101, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(get_user_info, dest);
                noblesse_serializer.Write(get_user_info, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.GetInventory get_inventory;
            if ((get_inventory = obj.get_inventory) != null)
            {
                ProtoWriter.WriteFieldHeader(11000102, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(get_inventory, dest);
                noblesse_serializer.Write(get_inventory, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.GetTeamList get_team_list;
            if ((get_team_list = obj.get_team_list) != null)
            {
                ProtoWriter.WriteFieldHeader(11000103, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(get_team_list, dest);
                noblesse_serializer.Write(get_team_list, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.CostumeInfo costume_info;
            if ((costume_info = obj.costume_info) != null)
            {
                ProtoWriter.WriteFieldHeader(11000104, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(costume_info, dest);
                noblesse_serializer.Write(costume_info, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.DataHero data_hero;
            if ((data_hero = obj.data_hero) != null)
            {
                // DataHero, DataBloodstone and DataSoulweapon occupy fields 11000105 to 11000107.
                // Each is framed with its own token. A nested message with no fields of its own
                // still produces its tag and a zero-length prefix, so a non-null empty object
                // remains visible on the wire.
                ProtoWriter.WriteFieldHeader(11000105, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(data_hero, dest);
                noblesse_serializer.Write(data_hero, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.DataBloodstone data_bloodstone;
            if ((data_bloodstone = obj.data_bloodstone) != null)
            {
                ProtoWriter.WriteFieldHeader(11000106, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(data_bloodstone, dest);
                noblesse_serializer.Write(data_bloodstone, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.DataSoulweapon data_soulweapon;
            if ((data_soulweapon = obj.data_soulweapon) != null)
            {
                ProtoWriter.WriteFieldHeader(11000107, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(data_soulweapon, dest);
                noblesse_serializer.Write(data_soulweapon, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.FindAccountInfo find_account_info;
            if ((find_account_info = obj.find_account_info) != null)
            {
                // The 1201xxxx fields start here. The tag is 12010001 × 8 + 2 = 96080010, still
                // four bytes.
                ProtoWriter.WriteFieldHeader(12010001, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(find_account_info, dest);
                noblesse_serializer.Write(find_account_info, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.VisitUser visit_user;
            if ((visit_user = obj.visit_user) != null)
            {
                ProtoWriter.WriteFieldHeader(12010002, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(visit_user, dest);
                noblesse_serializer.Write(visit_user, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.GetProfileInfo get_profile_info;
            if ((get_profile_info = obj.get_profile_info) != null)
            {
                // get_profile_info uses 12010004, and the next field is 12010005. No field
                // 12010003 is written, just as PROFILE_MEMO has no sub-message branch.
                ProtoWriter.WriteFieldHeader(12010004, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(get_profile_info, dest);
                noblesse_serializer.Write(get_profile_info, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.HallOfFame hall_of_fame;
            if ((hall_of_fame = obj.hall_of_fame) != null)
            {
                ProtoWriter.WriteFieldHeader(12010005, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(hall_of_fame, dest);
                noblesse_serializer.Write(hall_of_fame, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.CheckGoodsList check_goods_list;
            if ((check_goods_list = obj.check_goods_list) != null)
            {
                ProtoWriter.WriteFieldHeader(12010009, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(check_goods_list, dest);
                noblesse_serializer.Write(check_goods_list, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.ChangeNickName change_nick_name;
            if ((change_nick_name = obj.change_nick_name) != null)
            {
                // change_nick_name at 12010010 and add_player_skill at 12010011 are adjacent.
                // inven_extend follows at 12010013, so 12010012 is skipped.
                ProtoWriter.WriteFieldHeader(12010010, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(change_nick_name, dest);
                noblesse_serializer.Write(change_nick_name, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.AddPlayerSkill add_player_skill;
            if ((add_player_skill = obj.add_player_skill) != null)
            {
                ProtoWriter.WriteFieldHeader(12010011, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(add_player_skill, dest);
                noblesse_serializer.Write(add_player_skill, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.InvenExtend inven_extend;
            if ((inven_extend = obj.inven_extend) != null)
            {
                ProtoWriter.WriteFieldHeader(12010013, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(inven_extend, dest);
                noblesse_serializer.Write(inven_extend, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.GetPostItem get_post_item;
            if ((get_post_item = obj.get_post_item) != null)
            {
                // The post sub-messages 12020001 to 12020004 are written one after another when
                // set. Several can be present together, each with its own tag, token and length
                // prefix.
                ProtoWriter.WriteFieldHeader(12020001, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(get_post_item, dest);
                noblesse_serializer.Write(get_post_item, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.GetPostList get_post_list;
            if ((get_post_list = obj.get_post_list) != null)
            {
                ProtoWriter.WriteFieldHeader(12020002, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(get_post_list, dest);
                noblesse_serializer.Write(get_post_list, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.GetPostChoiceItem get_post_choice_item;
            if ((get_post_choice_item = obj.get_post_choice_item) != null)
            {
                ProtoWriter.WriteFieldHeader(12020003, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(get_post_choice_item, dest);
                noblesse_serializer.Write(get_post_choice_item, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.GetPostImproveItem get_post_improve_item;
            if ((get_post_improve_item = obj.get_post_improve_item) != null)
            {
                ProtoWriter.WriteFieldHeader(12020004, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(get_post_improve_item, dest);
                noblesse_serializer.Write(get_post_improve_item, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.GetEventList get_event_list;
            if ((get_event_list = obj.get_event_list) != null)
            {
                // The event fields 12030001 to 12030003 follow. No field 12030004 is written.
                ProtoWriter.WriteFieldHeader(12030001, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(get_event_list, dest);
                noblesse_serializer.Write(get_event_list, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.EventLoginAttend event_login_attend;
            if ((event_login_attend = obj.event_login_attend) != null)
            {
                ProtoWriter.WriteFieldHeader(12030002, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(event_login_attend, dest);
                noblesse_serializer.Write(event_login_attend, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.EventQuestList event_quest_list;
            if ((event_quest_list = obj.event_quest_list) != null)
            {
                ProtoWriter.WriteFieldHeader(12030003, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(event_quest_list, dest);
                noblesse_serializer.Write(event_quest_list, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.GetQuestList get_quest_list;
            if ((get_quest_list = obj.get_quest_list) != null)
            {
                ProtoWriter.WriteFieldHeader(12040001, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(get_quest_list, dest);
                noblesse_serializer.Write(get_quest_list, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.AttendReward attend_reward;
            if ((attend_reward = obj.attend_reward) != null)
            {
                // attend_reward jumps to 12040004 straight after get_quest_list at 12040001. No
                // fields 12040002 and 12040003 are written.
                ProtoWriter.WriteFieldHeader(12040004, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(attend_reward, dest);
                noblesse_serializer.Write(attend_reward, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.CollectionList collection_list;
            if ((collection_list = obj.collection_list) != null)
            {
                ProtoWriter.WriteFieldHeader(12050001, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(collection_list, dest);
                noblesse_serializer.Write(collection_list, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.CollectionReward collection_reward;
            if ((collection_reward = obj.collection_reward) != null)
            {
                ProtoWriter.WriteFieldHeader(12050002, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(collection_reward, dest);
                noblesse_serializer.Write(collection_reward, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.SetCollection set_collection;
            if ((set_collection = obj.set_collection) != null)
            {
                ProtoWriter.WriteFieldHeader(12050003, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(set_collection, dest);
                noblesse_serializer.Write(set_collection, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.GetFriendList get_friend_list;
            if ((get_friend_list = obj.get_friend_list) != null)
            {
                // The friend fields at 12070001, 12070002, 12070004 and 12070005 skip 12070003, in
                // step with FRIEND_COMMAND having no branch.
                ProtoWriter.WriteFieldHeader(12070001, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(get_friend_list, dest);
                noblesse_serializer.Write(get_friend_list, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.FindFriendName find_friend_name;
            if ((find_friend_name = obj.find_friend_name) != null)
            {
                ProtoWriter.WriteFieldHeader(12070002, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(find_friend_name, dest);
                noblesse_serializer.Write(find_friend_name, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.SendFriendPoint send_friend_point;
            if ((send_friend_point = obj.send_friend_point) != null)
            {
                ProtoWriter.WriteFieldHeader(12070004, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(send_friend_point, dest);
                noblesse_serializer.Write(send_friend_point, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.GetLastLoginUpdate get_last_login_update;
            if ((get_last_login_update = obj.get_last_login_update) != null)
            {
                ProtoWriter.WriteFieldHeader(12070005, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(get_last_login_update, dest);
                noblesse_serializer.Write(get_last_login_update, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.HeroCompose hero_compose;
            if ((hero_compose = obj.hero_compose) != null)
            {
                // The hero sub-messages start at 13010001. The tag is 13010001 × 8 + 2 =
                // 104080010, four bytes.
                ProtoWriter.WriteFieldHeader(13010001, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(hero_compose, dest);
                noblesse_serializer.Write(hero_compose, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.HeroEnchant hero_enchant;
            if ((hero_enchant = obj.hero_enchant) != null)
            {
                ProtoWriter.WriteFieldHeader(13010002, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(hero_enchant, dest);
                noblesse_serializer.Write(hero_enchant, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.HeroEvolution hero_evolution;
            if ((hero_evolution = obj.hero_evolution) != null)
            {
                ProtoWriter.WriteFieldHeader(13010003, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(hero_evolution, dest);
                noblesse_serializer.Write(hero_evolution, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.HeroRemodeling hero_remodeling;
            if ((hero_remodeling = obj.hero_remodeling) != null)
            {
                ProtoWriter.WriteFieldHeader(13010004, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(hero_remodeling, dest);
                noblesse_serializer.Write(hero_remodeling, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.HeroSkillEnchant hero_skill_enchant;
            if ((hero_skill_enchant = obj.hero_skill_enchant) != null)
            {
                ProtoWriter.WriteFieldHeader(13010005, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(hero_skill_enchant, dest);
                noblesse_serializer.Write(hero_skill_enchant, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.HeroTranscend hero_transcend;
            if ((hero_transcend = obj.hero_transcend) != null)
            {
                ProtoWriter.WriteFieldHeader(13010006, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(hero_transcend, dest);
                noblesse_serializer.Write(hero_transcend, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.HeroWake hero_wake;
            if ((hero_wake = obj.hero_wake) != null)
            {
                ProtoWriter.WriteFieldHeader(13010007, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(hero_wake, dest);
                noblesse_serializer.Write(hero_wake, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.TeamSetting team_setting;
            if ((team_setting = obj.team_setting) != null)
            {
                ProtoWriter.WriteFieldHeader(13010008, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(team_setting, dest);
                noblesse_serializer.Write(team_setting, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.DeleteTeamAll delete_team_all;
            if ((delete_team_all = obj.delete_team_all) != null)
            {
                ProtoWriter.WriteFieldHeader(13010009, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(delete_team_all, dest);
                noblesse_serializer.Write(delete_team_all, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.RemodelingChange remodeling_change;
            if ((remodeling_change = obj.remodeling_change) != null)
            {
                ProtoWriter.WriteFieldHeader(13010010, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(remodeling_change, dest);
                noblesse_serializer.Write(remodeling_change, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.TranscendingLimits transcending_limits;
            if ((transcending_limits = obj.transcending_limits) != null)
            {
                // transcending_limits is written at 13010012 directly after remodeling_change at
                // 13010010. Field 13010011 is never written.
                ProtoWriter.WriteFieldHeader(13010012, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(transcending_limits, dest);
                noblesse_serializer.Write(transcending_limits, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.CombinationHero combination_hero;
            if ((combination_hero = obj.combination_hero) != null)
            {
                ProtoWriter.WriteFieldHeader(13010013, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(combination_hero, dest);
                noblesse_serializer.Write(combination_hero, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.CombinationList combination_list;
            if ((combination_list = obj.combination_list) != null)
            {
                ProtoWriter.WriteFieldHeader(13010014, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(combination_list, dest);
                noblesse_serializer.Write(combination_list, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.CostumeWear costume_wear;
            if ((costume_wear = obj.costume_wear) != null)
            {
                ProtoWriter.WriteFieldHeader(13010015, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(costume_wear, dest);
                noblesse_serializer.Write(costume_wear, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.SetHeroCostume set_hero_costume;
            if ((set_hero_costume = obj.set_hero_costume) != null)
            {
                ProtoWriter.WriteFieldHeader(13010016, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(set_hero_costume, dest);
                noblesse_serializer.Write(set_hero_costume, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.ItemLock item_lock;
            if ((item_lock = obj.item_lock) != null)
            {
                // The item fields 13020001 to 13020003 and the equipment fields 13030001 to
                // 13030009 below form unbroken runs. Every number in those runs has a branch.
                ProtoWriter.WriteFieldHeader(13020001, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(item_lock, dest);
                noblesse_serializer.Write(item_lock, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.SellItem sell_item;
            if ((sell_item = obj.sell_item) != null)
            {
                ProtoWriter.WriteFieldHeader(13020002, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(sell_item, dest);
                noblesse_serializer.Write(sell_item, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.CharacterDecomposition character_decomposition;
            if ((character_decomposition = obj.character_decomposition) != null)
            {
                ProtoWriter.WriteFieldHeader(13020003, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(character_decomposition, dest);
                noblesse_serializer.Write(character_decomposition, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.EquipItem equip_item;
            if ((equip_item = obj.equip_item) != null)
            {
                ProtoWriter.WriteFieldHeader(13030001, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(equip_item, dest);
                noblesse_serializer.Write(equip_item, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.EnchantEquipItem enchant_equip_item;
            if ((enchant_equip_item = obj.enchant_equip_item) != null)
            {
                ProtoWriter.WriteFieldHeader(13030002, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(enchant_equip_item, dest);
                noblesse_serializer.Write(enchant_equip_item, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.EquipEnchantMain equip_enchant_main;
            if ((equip_enchant_main = obj.equip_enchant_main) != null)
            {
                ProtoWriter.WriteFieldHeader(13030003, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(equip_enchant_main, dest);
                noblesse_serializer.Write(equip_enchant_main, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.EquipOptionChange equip_option_change;
            if ((equip_option_change = obj.equip_option_change) != null)
            {
                ProtoWriter.WriteFieldHeader(13030004, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(equip_option_change, dest);
                noblesse_serializer.Write(equip_option_change, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.EvolutionEquipItem evolution_equip_item;
            if ((evolution_equip_item = obj.evolution_equip_item) != null)
            {
                ProtoWriter.WriteFieldHeader(13030005, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(evolution_equip_item, dest);
                noblesse_serializer.Write(evolution_equip_item, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.UpgradeSoulWeapon upgrade_soul_weapon;
            if ((upgrade_soul_weapon = obj.upgrade_soul_weapon) != null)
            {
                ProtoWriter.WriteFieldHeader(13030006, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(upgrade_soul_weapon, dest);
                noblesse_serializer.Write(upgrade_soul_weapon, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.ComposeSoulWeapon compose_soul_weapon;
            if ((compose_soul_weapon = obj.compose_soul_weapon) != null)
            {
                ProtoWriter.WriteFieldHeader(13030007, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(compose_soul_weapon, dest);
                noblesse_serializer.Write(compose_soul_weapon, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.ConvertHeroStone convert_hero_stone;
            if ((convert_hero_stone = obj.convert_hero_stone) != null)
            {
                ProtoWriter.WriteFieldHeader(13030008, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(convert_hero_stone, dest);
                noblesse_serializer.Write(convert_hero_stone, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.EquipItemAllRelease equip_item_all_release;
            if ((equip_item_all_release = obj.equip_item_all_release) != null)
            {
                ProtoWriter.WriteFieldHeader(13030009, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(equip_item_all_release, dest);
                noblesse_serializer.Write(equip_item_all_release, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.TutorialStageEnd tutorial_stage_end;
            if ((tutorial_stage_end = obj.tutorial_stage_end) != null)
            {
                // tutorial_stage_end at 16010002 is the first 16xxxxxx field. Nothing is written
                // at 16010001.
                ProtoWriter.WriteFieldHeader(16010002, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(tutorial_stage_end, dest);
                noblesse_serializer.Write(tutorial_stage_end, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.SetTutorialLv set_tutorial_lv;
            if ((set_tutorial_lv = obj.set_tutorial_lv) != null)
            {
                ProtoWriter.WriteFieldHeader(16010003, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(set_tutorial_lv, dest);
                noblesse_serializer.Write(set_tutorial_lv, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.StartStoryStage start_story_stage;
            if ((start_story_stage = obj.start_story_stage) != null)
            {
                ProtoWriter.WriteFieldHeader(16020001, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(start_story_stage, dest);
                noblesse_serializer.Write(start_story_stage, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.EndStoryStage end_story_stage;
            if ((end_story_stage = obj.end_story_stage) != null)
            {
                ProtoWriter.WriteFieldHeader(16020002, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(end_story_stage, dest);
                noblesse_serializer.Write(end_story_stage, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.ClearStageList clear_stage_list;
            if ((clear_stage_list = obj.clear_stage_list) != null)
            {
                ProtoWriter.WriteFieldHeader(16020003, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(clear_stage_list, dest);
                noblesse_serializer.Write(clear_stage_list, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.StoryStartReward story_star_reward;
            if ((story_star_reward = obj.story_star_reward) != null)
            {
                // The member story_star_reward has the C# type StoryStartReward. A reader sees
                // only field number 16020004, neither name.
                ProtoWriter.WriteFieldHeader(16020004, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(story_star_reward, dest);
                noblesse_serializer.Write(story_star_reward, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.StartDailyDungeon start_daily_dungeon;
            if ((start_daily_dungeon = obj.start_daily_dungeon) != null)
            {
                ProtoWriter.WriteFieldHeader(16030001, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(start_daily_dungeon, dest);
                noblesse_serializer.Write(start_daily_dungeon, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.EndDailyDungeon end_daily_dungeon;
            if ((end_daily_dungeon = obj.end_daily_dungeon) != null)
            {
                ProtoWriter.WriteFieldHeader(16030002, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(end_daily_dungeon, dest);
                noblesse_serializer.Write(end_daily_dungeon, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.StartWaveDungeon start_wave_dungeon;
            if ((start_wave_dungeon = obj.start_wave_dungeon) != null)
            {
                // The wave dungeon fields start here. The tag is 16040001 × 8 + 2 = 128320010,
                // still under 2^28 and so four bytes.
                ProtoWriter.WriteFieldHeader(16040001, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(start_wave_dungeon, dest);
                noblesse_serializer.Write(start_wave_dungeon, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.EndWaveDungeon end_wave_dungeon;
            if ((end_wave_dungeon = obj.end_wave_dungeon) != null)
            {
                ProtoWriter.WriteFieldHeader(16040002, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(end_wave_dungeon, dest);
                noblesse_serializer.Write(end_wave_dungeon, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.WakeChange wake_change;
            if ((wake_change = obj.wake_change) != null)
            {
                ProtoWriter.WriteFieldHeader(16040003, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(wake_change, dest);
                noblesse_serializer.Write(wake_change, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.WaveDungeonInfo wave_dungeon_info;
            if ((wave_dungeon_info = obj.wave_dungeon_info) != null)
            {
                ProtoWriter.WriteFieldHeader(16040004, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(wave_dungeon_info, dest);
                noblesse_serializer.Write(wave_dungeon_info, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.WaveGuageReward wave_guage_reward;
            if ((wave_guage_reward = obj.wave_guage_reward) != null)
            {
                // wave_guage_reward follows wave_dungeon_info at 16040006. Field 16040005 is
                // skipped.
                ProtoWriter.WriteFieldHeader(16040006, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(wave_guage_reward, dest);
                noblesse_serializer.Write(wave_guage_reward, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.WaveRankReward wave_rank_reward;
            if ((wave_rank_reward = obj.wave_rank_reward) != null)
            {
                ProtoWriter.WriteFieldHeader(16040007, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(wave_rank_reward, dest);
                noblesse_serializer.Write(wave_rank_reward, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.WaveRankingList wave_ranking_list;
            if ((wave_ranking_list = obj.wave_ranking_list) != null)
            {
                ProtoWriter.WriteFieldHeader(16040008, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(wave_ranking_list, dest);
                noblesse_serializer.Write(wave_ranking_list, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.StartTowerDungeon start_tower_dungeon;
            if ((start_tower_dungeon = obj.start_tower_dungeon) != null)
            {
                ProtoWriter.WriteFieldHeader(16050001, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(start_tower_dungeon, dest);
                noblesse_serializer.Write(start_tower_dungeon, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.EndTowerDungeon end_tower_dungeon;
            if ((end_tower_dungeon = obj.end_tower_dungeon) != null)
            {
                ProtoWriter.WriteFieldHeader(16050002, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(end_tower_dungeon, dest);
                noblesse_serializer.Write(end_tower_dungeon, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.StartSecretDungeon start_secret_dungeon;
            if ((start_secret_dungeon = obj.start_secret_dungeon) != null)
            {
                ProtoWriter.WriteFieldHeader(16060001, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(start_secret_dungeon, dest);
                noblesse_serializer.Write(start_secret_dungeon, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.EndSecretDungeon end_secret_dungeon;
            if ((end_secret_dungeon = obj.end_secret_dungeon) != null)
            {
                ProtoWriter.WriteFieldHeader(16060002, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(end_secret_dungeon, dest);
                noblesse_serializer.Write(end_secret_dungeon, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.SecretDungeonList secret_dungeon_list;
            if ((secret_dungeon_list = obj.secret_dungeon_list) != null)
            {
                ProtoWriter.WriteFieldHeader(16060003, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(secret_dungeon_list, dest);
                noblesse_serializer.Write(secret_dungeon_list, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.StartPVP start_pvp;
            if ((start_pvp = obj.start_pvp) != null)
            {
                // The PvP fields 16070001 to 16070008 are unbroken, so each PvP command value has
                // a matching field here.
                ProtoWriter.WriteFieldHeader(16070001, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(start_pvp, dest);
                noblesse_serializer.Write(start_pvp, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.EndPVP end_pvp;
            if ((end_pvp = obj.end_pvp) != null)
            {
                ProtoWriter.WriteFieldHeader(16070002, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(end_pvp, dest);
                noblesse_serializer.Write(end_pvp, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.GetPvpInfo get_pvp_info;
            if ((get_pvp_info = obj.get_pvp_info) != null)
            {
                ProtoWriter.WriteFieldHeader(16070003, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(get_pvp_info, dest);
                noblesse_serializer.Write(get_pvp_info, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.GetPvpList get_pvp_list;
            if ((get_pvp_list = obj.get_pvp_list) != null)
            {
                ProtoWriter.WriteFieldHeader(16070004, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(get_pvp_list, dest);
                noblesse_serializer.Write(get_pvp_list, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.PvpGuageReward pvp_guage_reward;
            if ((pvp_guage_reward = obj.pvp_guage_reward) != null)
            {
                ProtoWriter.WriteFieldHeader(16070005, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(pvp_guage_reward, dest);
                noblesse_serializer.Write(pvp_guage_reward, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.PvpRankReward pvp_rank_reward;
            if ((pvp_rank_reward = obj.pvp_rank_reward) != null)
            {
                ProtoWriter.WriteFieldHeader(16070006, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(pvp_rank_reward, dest);
                noblesse_serializer.Write(pvp_rank_reward, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.PvpRecord pvp_record;
            if ((pvp_record = obj.pvp_record) != null)
            {
                ProtoWriter.WriteFieldHeader(16070007, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(pvp_record, dest);
                noblesse_serializer.Write(pvp_record, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.FriendShipFight friend_ship_fight;
            if ((friend_ship_fight = obj.friend_ship_fight) != null)
            {
                ProtoWriter.WriteFieldHeader(16070008, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(friend_ship_fight, dest);
                noblesse_serializer.Write(friend_ship_fight, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.StaminaBattleEnd stamina_battle_end;
            if ((stamina_battle_end = obj.stamina_battle_end) != null)
            {
                // The stamina battle sub-messages begin at 16080002, as nothing is written at
                // 16080001.
                ProtoWriter.WriteFieldHeader(16080002, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(stamina_battle_end, dest);
                noblesse_serializer.Write(stamina_battle_end, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.StaminaBattleInfo stamina_battle_info;
            if ((stamina_battle_info = obj.stamina_battle_info) != null)
            {
                ProtoWriter.WriteFieldHeader(16080003, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(stamina_battle_info, dest);
                noblesse_serializer.Write(stamina_battle_info, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.StaminaBattleRank stamina_battle_rank;
            if ((stamina_battle_rank = obj.stamina_battle_rank) != null)
            {
                ProtoWriter.WriteFieldHeader(16080004, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(stamina_battle_rank, dest);
                noblesse_serializer.Write(stamina_battle_rank, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.StaminaBattleReMatch stamina_battle_rematch;
            if ((stamina_battle_rematch = obj.stamina_battle_rematch) != null)
            {
                ProtoWriter.WriteFieldHeader(16080005, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(stamina_battle_rematch, dest);
                noblesse_serializer.Write(stamina_battle_rematch, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.PowerWarfareCombatStart power_warfare_combat_start;
            if ((power_warfare_combat_start = obj.power_warfare_combat_start) != null)
            {
                // The power warfare fields 16090001 to 16090006 and the adventure fields 16100001
                // to 16100003 below are unbroken runs.
                ProtoWriter.WriteFieldHeader(16090001, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(power_warfare_combat_start, dest);
                noblesse_serializer.Write(power_warfare_combat_start, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.PowerWarfareCombatEnd power_warfare_combat_end;
            if ((power_warfare_combat_end = obj.power_warfare_combat_end) != null)
            {
                ProtoWriter.WriteFieldHeader(16090002, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(power_warfare_combat_end, dest);
                noblesse_serializer.Write(power_warfare_combat_end, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.ChoiceOfPowerWarfare choice_of_power_warfare;
            if ((choice_of_power_warfare = obj.choice_of_power_warfare) != null)
            {
                ProtoWriter.WriteFieldHeader(16090003, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(choice_of_power_warfare, dest);
                noblesse_serializer.Write(choice_of_power_warfare, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.PowerWarfareInfo power_warfare_info;
            if ((power_warfare_info = obj.power_warfare_info) != null)
            {
                ProtoWriter.WriteFieldHeader(16090004, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(power_warfare_info, dest);
                noblesse_serializer.Write(power_warfare_info, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.PowerWarfareRank power_warfare_rank;
            if ((power_warfare_rank = obj.power_warfare_rank) != null)
            {
                ProtoWriter.WriteFieldHeader(16090005, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(power_warfare_rank, dest);
                noblesse_serializer.Write(power_warfare_rank, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.PowerWarfareZoneInfo power_warfare_zone_info;
            if ((power_warfare_zone_info = obj.power_warfare_zone_info) != null)
            {
                ProtoWriter.WriteFieldHeader(16090006, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(power_warfare_zone_info, dest);
                noblesse_serializer.Write(power_warfare_zone_info, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.AdventureStart adventure_start;
            if ((adventure_start = obj.adventure_start) != null)
            {
                ProtoWriter.WriteFieldHeader(16100001, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(adventure_start, dest);
                noblesse_serializer.Write(adventure_start, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.AdventureEnd adventure_end;
            if ((adventure_end = obj.adventure_end) != null)
            {
                ProtoWriter.WriteFieldHeader(16100002, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(adventure_end, dest);
                noblesse_serializer.Write(adventure_end, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.AdventureInfo adventure_info;
            if ((adventure_info = obj.adventure_info) != null)
            {
                ProtoWriter.WriteFieldHeader(16100003, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(adventure_info, dest);
                noblesse_serializer.Write(adventure_info, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.CreateGuild create_guild;
            if ((create_guild = obj.create_guild) != null)
            {
                // The guild fields start here. The tag is 18010001 × 8 + 2 = 144080010, four
                // bytes.
                ProtoWriter.WriteFieldHeader(18010001, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(create_guild, dest);
                noblesse_serializer.Write(create_guild, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.GetGuildInfo get_guild_info;
            if ((get_guild_info = obj.get_guild_info) != null)
            {
                ProtoWriter.WriteFieldHeader(18010002, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(get_guild_info, dest);
                noblesse_serializer.Write(get_guild_info, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.GetGuildMember get_guild_member;
            if ((get_guild_member = obj.get_guild_member) != null)
            {
                ProtoWriter.WriteFieldHeader(18010003, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(get_guild_member, dest);
                noblesse_serializer.Write(get_guild_member, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.CheckJoinGuild check_join_guild;
            if ((check_join_guild = obj.check_join_guild) != null)
            {
                ProtoWriter.WriteFieldHeader(18010004, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(check_join_guild, dest);
                noblesse_serializer.Write(check_join_guild, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.FindGuildInfo find_guild_info;
            if ((find_guild_info = obj.find_guild_info) != null)
            {
                ProtoWriter.WriteFieldHeader(18010005, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(find_guild_info, dest);
                noblesse_serializer.Write(find_guild_info, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.GuildAccept guild_accept;
            if ((guild_accept = obj.guild_accept) != null)
            {
                ProtoWriter.WriteFieldHeader(18020001, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(guild_accept, dest);
                noblesse_serializer.Write(guild_accept, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.GuildAttend guild_attend;
            if ((guild_attend = obj.guild_attend) != null)
            {
                ProtoWriter.WriteFieldHeader(18020002, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(guild_attend, dest);
                noblesse_serializer.Write(guild_attend, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.GuildDetailInfo guild_detail_info;
            if ((guild_detail_info = obj.guild_detail_info) != null)
            {
                // guild_detail_info at 18020004 follows guild_attend at 18020002. The guild
                // management fields skip several numbers, matching the commands without branches.
                ProtoWriter.WriteFieldHeader(18020004, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(guild_detail_info, dest);
                noblesse_serializer.Write(guild_detail_info, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.GuildJoin guild_join;
            if ((guild_join = obj.guild_join) != null)
            {
                ProtoWriter.WriteFieldHeader(18020007, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(guild_join, dest);
                noblesse_serializer.Write(guild_join, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.GuildList guild_list;
            if ((guild_list = obj.guild_list) != null)
            {
                ProtoWriter.WriteFieldHeader(18020008, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(guild_list, dest);
                noblesse_serializer.Write(guild_list, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.GuildMasterChange guild_master_change;
            if ((guild_master_change = obj.guild_master_change) != null)
            {
                ProtoWriter.WriteFieldHeader(18020009, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(guild_master_change, dest);
                noblesse_serializer.Write(guild_master_change, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.GuildNameChange guild_name_change;
            if ((guild_name_change = obj.guild_name_change) != null)
            {
                ProtoWriter.WriteFieldHeader(18020011, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(guild_name_change, dest);
                noblesse_serializer.Write(guild_name_change, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.GuildNewsList guild_news_list;
            if ((guild_news_list = obj.guild_news_list) != null)
            {
                ProtoWriter.WriteFieldHeader(18020013, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(guild_news_list, dest);
                noblesse_serializer.Write(guild_news_list, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.GuildMemberKick guild_member_kick;
            if ((guild_member_kick = obj.guild_member_kick) != null)
            {
                ProtoWriter.WriteFieldHeader(18020017, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(guild_member_kick, dest);
                noblesse_serializer.Write(guild_member_kick, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.GuildMemberRaidInfo guild_member_raid_info;
            if ((guild_member_raid_info = obj.guild_member_raid_info) != null)
            {
                ProtoWriter.WriteFieldHeader(18020019, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(guild_member_raid_info, dest);
                noblesse_serializer.Write(guild_member_raid_info, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.GuildBattleEnter guild_battle_enter;
            if ((guild_battle_enter = obj.guild_battle_enter) != null)
            {
                ProtoWriter.WriteFieldHeader(18030001, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(guild_battle_enter, dest);
                noblesse_serializer.Write(guild_battle_enter, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.GuildBattleInfo guild_battle_info;
            if ((guild_battle_info = obj.guild_battle_info) != null)
            {
                ProtoWriter.WriteFieldHeader(18030003, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(guild_battle_info, dest);
                noblesse_serializer.Write(guild_battle_info, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.GuildBattleRank guild_battle_rank;
            if ((guild_battle_rank = obj.guild_battle_rank) != null)
            {
                ProtoWriter.WriteFieldHeader(18030004, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(guild_battle_rank, dest);
                noblesse_serializer.Write(guild_battle_rank, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.GuildBattleLog guild_battle_log;
            if ((guild_battle_log = obj.guild_battle_log) != null)
            {
                ProtoWriter.WriteFieldHeader(18030005, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(guild_battle_log, dest);
                noblesse_serializer.Write(guild_battle_log, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.GuildBattleDailyLog guild_battle_daily_log;
            if ((guild_battle_daily_log = obj.guild_battle_daily_log) != null)
            {
                ProtoWriter.WriteFieldHeader(18030006, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(guild_battle_daily_log, dest);
                noblesse_serializer.Write(guild_battle_daily_log, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.GetGuildBattlePosition get_guild_battle_position;
            if ((get_guild_battle_position = obj.get_guild_battle_position) != null)
            {
                ProtoWriter.WriteFieldHeader(18030007, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(get_guild_battle_position, dest);
                noblesse_serializer.Write(get_guild_battle_position, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.GuildBattleMemberCombatStart guild_battle_member_combat_start;
            if ((guild_battle_member_combat_start = obj.guild_battle_member_combat_start) != null)
            {
                // The member combat fields sit at 18030101 to 18030103. The tag is 18030101 × 8 +
                // 2 = 144240810, still under 2^28, so it stays four bytes.
                ProtoWriter.WriteFieldHeader(18030101, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(guild_battle_member_combat_start, dest);
                noblesse_serializer.Write(guild_battle_member_combat_start, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.GuildBattleMemberCombatEnd guild_battle_member_combat_end;
            if ((guild_battle_member_combat_end = obj.guild_battle_member_combat_end) != null)
            {
                ProtoWriter.WriteFieldHeader(18030102, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(guild_battle_member_combat_end, dest);
                noblesse_serializer.Write(guild_battle_member_combat_end, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.GuildBattleMemberCombatInfo guild_battle_member_combat_info;
            if ((guild_battle_member_combat_info = obj.guild_battle_member_combat_info) != null)
            {
                ProtoWriter.WriteFieldHeader(18030103, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(guild_battle_member_combat_info, dest);
                noblesse_serializer.Write(guild_battle_member_combat_info, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.GuildRaidStart guild_raid_start;
            if ((guild_raid_start = obj.guild_raid_start) != null)
            {
                ProtoWriter.WriteFieldHeader(18040001, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(guild_raid_start, dest);
                noblesse_serializer.Write(guild_raid_start, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.GuildRaidEnd guild_raid_end;
            if ((guild_raid_end = obj.guild_raid_end) != null)
            {
                ProtoWriter.WriteFieldHeader(18040002, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(guild_raid_end, dest);
                noblesse_serializer.Write(guild_raid_end, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.GuildRaidDamageRank guild_raid_damage_rank;
            if ((guild_raid_damage_rank = obj.guild_raid_damage_rank) != null)
            {
                ProtoWriter.WriteFieldHeader(18040003, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(guild_raid_damage_rank, dest);
                noblesse_serializer.Write(guild_raid_damage_rank, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.GuildRaidHeorReward guild_raid_hero_reward;
            if ((guild_raid_hero_reward = obj.guild_raid_hero_reward) != null)
            {
                // guild_raid_hero_reward is declared with the type GuildRaidHeorReward and written
                // at 18040005. Nothing is written at 18040004.
                ProtoWriter.WriteFieldHeader(18040005, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(guild_raid_hero_reward, dest);
                noblesse_serializer.Write(guild_raid_hero_reward, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.GuildRaidInfo guild_raid_info;
            if ((guild_raid_info = obj.guild_raid_info) != null)
            {
                ProtoWriter.WriteFieldHeader(18040006, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(guild_raid_info, dest);
                noblesse_serializer.Write(guild_raid_info, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.GuildRaidRank guild_raid_rank;
            if ((guild_raid_rank = obj.guild_raid_rank) != null)
            {
                ProtoWriter.WriteFieldHeader(18040007, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(guild_raid_rank, dest);
                noblesse_serializer.Write(guild_raid_rank, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.BuyShop buy_shop;
            if ((buy_shop = obj.buy_shop) != null)
            {
                // The shop fields 19000001 to 19000005 are written last because they carry the
                // highest numbers, even though their command cases appear early in the switch.
                ProtoWriter.WriteFieldHeader(19000001, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(buy_shop, dest);
                noblesse_serializer.Write(buy_shop, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.GetBuyPackageItem get_buy_package_item;
            if ((get_buy_package_item = obj.get_buy_package_item) != null)
            {
                ProtoWriter.WriteFieldHeader(19000002, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(get_buy_package_item, dest);
                noblesse_serializer.Write(get_buy_package_item, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.HotDealShopList hot_deal_shop_list;
            if ((hot_deal_shop_list = obj.hot_deal_shop_list) != null)
            {
                ProtoWriter.WriteFieldHeader(19000003, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(hot_deal_shop_list, dest);
                noblesse_serializer.Write(hot_deal_shop_list, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.MyHotDealBuyList my_hot_deal_buy_list;
            if ((my_hot_deal_buy_list = obj.my_hot_deal_buy_list) != null)
            {
                ProtoWriter.WriteFieldHeader(19000004, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(my_hot_deal_buy_list, dest);
                noblesse_serializer.Write(my_hot_deal_buy_list, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            noblesse.Response.PackageItemShop package_item_shop;
            if ((package_item_shop = obj.package_item_shop) != null)
            {
                // The last sub-message field, 19000005, has the tag 19000005 × 8 + 2 = 152000042,
                // still a four-byte varint.
                ProtoWriter.WriteFieldHeader(19000005, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(package_item_shop, dest);
                noblesse_serializer.Write(package_item_shop, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            // AppendExtensionData writes any extension fields that obj holds through
            // protobuf-net's IExtensible support, after every known field. Fields this method does
            // not name are therefore written back out instead of being dropped. It runs only if no
            // exception was thrown earlier.
            ProtoWriter.AppendExtensionData(obj, dest);
        }
    }

#pragma warning restore CS1591, CS0612
