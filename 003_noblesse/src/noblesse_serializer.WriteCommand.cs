public sealed partial class noblesse_serializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Writes one Command as protobuf field 1: first a varint field header, then the number that
    /// the matching case assigns to the member. Only these literals reach dest. The enum's own
    /// underlying value is never written, so reordering or renumbering enum members leaves the
    /// bytes unchanged, while editing a literal changes what is sent for that member. Being private
    /// and static, the method keeps no state between calls and can only be reached from inside
    /// noblesse_serializer. Because value is an enum it can never be null; it holds either a named
    /// member or some other integer cast to Command.
    /// </summary>
    private static void 
  Write(global::noblesse.Request.Command value, ProtoBuf.ProtoWriter dest)
{
    // Every literal fits in a 32-bit int, since the largest is 19000006.
    ProtoBuf.WireType wireType;
    // Varint is protobuf wire type 0. With field number 1 the header is (1 << 3) | 0 = 8, which is
    // the single byte 0x08. A field number above 15 would make the header two bytes.
    wireType = ProtoBuf.WireType.Variant;
    // The header has to come before the value, because a protobuf reader decodes it first to learn
    // the field number and wire type, and only then knows how to read the bytes that follow.
    // Writing it ahead of the switch means each case only has to write its number.
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, wireType, dest);
    // Exactly one section runs per call, and each case writes one number and then breaks, so one
    // call puts exactly one field into dest. The compiler rejects two case labels for the same
    // member, but it does not notice two cases writing the same literal. In the shown cases every
    // number appears once. A new member needs a number that is not used here, or once written it
    // could not be told apart from the earlier member.
    switch(value) {
        // NONE has its own number like every other member, so it is written out rather than
        // skipped. Traced: 10000000 is 0x989680, and taking seven bits at a time from the low end
        // gives 0x00, 0x2D, 0x62 and 0x04. With the continuation bit set on all but the last, the
        // value goes out as 80 AD E2 04, and with the 08 header the whole field is five bytes.
        case global::noblesse.Request.Command.NONE: {
            // NONE is the only code in the 10xxxxxx range. The shown codes follow a pattern: the
            // two leading digits give a family, the next two give a sub-group, and the last four
            // give a sequence within it.
            ProtoBuf.ProtoWriter.WriteInt32(10000000, dest);
            break;
        }
        case global::noblesse.Request.Command.CHECK_VERSION: {
            // Every number in this switch lies between 2^21 = 2097152 and 2^28 - 1 = 268435455,
            // which is the range a varint covers in exactly four bytes, so each command costs five
            // bytes with its header. Every eight-digit code is below 268435455, so new codes in
            // the same layout keep that size.
            ProtoBuf.ProtoWriter.WriteInt32(11000001, dest);
            break;
        }
        case global::noblesse.Request.Command.CHECK_UPDATE: {
            ProtoBuf.ProtoWriter.WriteInt32(11000002, dest);
            break;
        }
        // Each value goes to WriteInt32 as a positive literal. A negative int32 is sign-extended
        // to 64 bits in varint form and takes ten bytes, but none of these codes is negative.
        case global::noblesse.Request.Command.LOGIN_USER: {
            ProtoBuf.ProtoWriter.WriteInt32(11000003, dest);
            break;
        }
        case global::noblesse.Request.Command.REGISTER_USER: {
            ProtoBuf.ProtoWriter.WriteInt32(11000004, dest);
            break;
        }
        // DIRECT_LOGIN and LOGIN_USER are separate members with separate numbers, 11000005 and
        // 11000003. The number alone tells them apart in dest, so the two literals must not be
        // swapped or shared.
        case global::noblesse.Request.Command.DIRECT_LOGIN: {
            ProtoBuf.ProtoWriter.WriteInt32(11000005, dest);
            break;
        }
        // The jump from 11000005 to 11000101 costs nothing in size, since both numbers are inside
        // the four-byte varint range. The gap only leaves numbers unused.
        case global::noblesse.Request.Command.GET_USER_INFO: {
            // The user data queries use a separate 1xx sequence (11000101 to 11000107) inside the
            // same 1100 prefix as the session commands. That leaves room between 11000005 and
            // 11000101.
            ProtoBuf.ProtoWriter.WriteInt32(11000101, dest);
            break;
        }
        case global::noblesse.Request.Command.GET_INVENTORY: {
            ProtoBuf.ProtoWriter.WriteInt32(11000102, dest);
            break;
        }
        case global::noblesse.Request.Command.GET_TEAM_LIST: {
            ProtoBuf.ProtoWriter.WriteInt32(11000103, dest);
            break;
        }
        // COSTUME_INFO sits among the 1100 data queries, while COSTUME_WEAR and SET_HERO_COSTUME
        // are in sub-group 1301. The literal, not the member name, decides which digit group a
        // command belongs to.
        case global::noblesse.Request.Command.COSTUME_INFO: {
            ProtoBuf.ProtoWriter.WriteInt32(11000104, dest);
            break;
        }
        case global::noblesse.Request.Command.DATA_HERO: {
            ProtoBuf.ProtoWriter.WriteInt32(11000105, dest);
            break;
        }
        case global::noblesse.Request.Command.DATA_BLOODSTONE: {
            ProtoBuf.ProtoWriter.WriteInt32(11000106, dest);
            break;
        }
        case global::noblesse.Request.Command.DATA_SOULWEAPON: {
            ProtoBuf.ProtoWriter.WriteInt32(11000107, dest);
            break;
        }
        // Family 19 is the highest family among the shown codes. No shown code uses family 14 or
        // 17.
        case global::noblesse.Request.Command.BUY_SHOP: {
            // The shop commands form the 1900 family (19000001 to 19000006). In this
            // switch they sit next to the 1100 cases, although they are numerically far from them.
            ProtoBuf.ProtoWriter.WriteInt32(19000001, dest);
            break;
        }
        case global::noblesse.Request.Command.GET_BUY_PACKAGE_ITEM: {
            ProtoBuf.ProtoWriter.WriteInt32(19000002, dest);
            break;
        }
        case global::noblesse.Request.Command.HOT_DEAL_SHOP_LIST: {
            ProtoBuf.ProtoWriter.WriteInt32(19000003, dest);
            break;
        }
        case global::noblesse.Request.Command.MY_HOT_DEAL_BUY_LIST: {
            ProtoBuf.ProtoWriter.WriteInt32(19000004, dest);
            break;
        }
        case global::noblesse.Request.Command.PACKAGE_ITEM_SHOP: {
            ProtoBuf.ProtoWriter.WriteInt32(19000005, dest);
            break;
        }
        case global::noblesse.Request.Command.REWARD_PACKAGE_ITEM: {
            ProtoBuf.ProtoWriter.WriteInt32(19000006, dest);
            break;
        }
        // The last four digits leave room for 9999 members per sub-group. Going one past 12019999
        // would give 12020000, which reads as sub-group 1202, so a sequence has to stay inside its
        // four digits to keep the groups apart.
        case global::noblesse.Request.Command.FIND_ACCOUNT_INFO: {
            // The account, post, event, quest, collection and friend commands use 1201 to 1205 and
            // 1207 as the digits after the family prefix. There is no 1206 sub-group among the
            // shown codes.
            ProtoBuf.ProtoWriter.WriteInt32(12010001, dest);
            break;
        }
        case global::noblesse.Request.Command.VISIT_USER: {
            ProtoBuf.ProtoWriter.WriteInt32(12010002, dest);
            break;
        }
        case global::noblesse.Request.Command.PROFILE_MEMO: {
            ProtoBuf.ProtoWriter.WriteInt32(12010003, dest);
            break;
        }
        case global::noblesse.Request.Command.GET_PROFILE_INFO: {
            ProtoBuf.ProtoWriter.WriteInt32(12010004, dest);
            break;
        }
        case global::noblesse.Request.Command.HALL_OF_FAME: {
            ProtoBuf.ProtoWriter.WriteInt32(12010005, dest);
            break;
        }
        case global::noblesse.Request.Command.ACCOUNT_LINK: {
            ProtoBuf.ProtoWriter.WriteInt32(12010006, dest);
            break;
        }
        // WITH_DRAW_USER and CANCEL_WITH_DRAW_USER take the consecutive numbers 12010007 and
        // 12010008. Swapping these two literals would still compile, but each request would then
        // be written with the other's number.
        case global::noblesse.Request.Command.WITH_DRAW_USER: {
            ProtoBuf.ProtoWriter.WriteInt32(12010007, dest);
            break;
        }
        case global::noblesse.Request.Command.CANCEL_WITH_DRAW_USER: {
            ProtoBuf.ProtoWriter.WriteInt32(12010008, dest);
            break;
        }
        case global::noblesse.Request.Command.CHECK_GOODS_LIST: {
            ProtoBuf.ProtoWriter.WriteInt32(12010009, dest);
            break;
        }
        // The sequence digits are zero-padded so that every code keeps eight digits. 12010010
        // splits as family 12, sub-group 1201 and sequence 0010.
        case global::noblesse.Request.Command.CHANGE_NICK_NAME: {
            ProtoBuf.ProtoWriter.WriteInt32(12010010, dest);
            break;
        }
        case global::noblesse.Request.Command.ADD_PLAYER_SKILL: {
            ProtoBuf.ProtoWriter.WriteInt32(12010011, dest);
            break;
        }
        case global::noblesse.Request.Command.CHANGE_PLAYER_SKILL: {
            ProtoBuf.ProtoWriter.WriteInt32(12010012, dest);
            break;
        }
        case global::noblesse.Request.Command.INVEN_EXTEND: {
            ProtoBuf.ProtoWriter.WriteInt32(12010013, dest);
            break;
        }
        // Restarting at 0001 does not clash with 12010001, because the sub-group digits differ: 01
        // against 02.
        case global::noblesse.Request.Command.GET_POST_ITEM: {
            // The post commands start a new sub-group, 1202, and restart the sequence at
            // 0001.
            ProtoBuf.ProtoWriter.WriteInt32(12020001, dest);
            break;
        }
        case global::noblesse.Request.Command.GET_POST_LIST: {
            ProtoBuf.ProtoWriter.WriteInt32(12020002, dest);
            break;
        }
        case global::noblesse.Request.Command.GET_POST_CHOICE_ITEM: {
            ProtoBuf.ProtoWriter.WriteInt32(12020003, dest);
            break;
        }
        case global::noblesse.Request.Command.GET_POST_IMPROVE_ITEM: {
            ProtoBuf.ProtoWriter.WriteInt32(12020004, dest);
            break;
        }
        case global::noblesse.Request.Command.GET_EVENT_LIST: {
            // The event commands use sub-group 1203.
            ProtoBuf.ProtoWriter.WriteInt32(12030001, dest);
            break;
        }
        case global::noblesse.Request.Command.EVENT_LOGIN_ATTEND: {
            ProtoBuf.ProtoWriter.WriteInt32(12030002, dest);
            break;
        }
        case global::noblesse.Request.Command.EVENT_QUEST_LIST: {
            ProtoBuf.ProtoWriter.WriteInt32(12030003, dest);
            break;
        }
        case global::noblesse.Request.Command.EVENT_QUEST_REWARD: {
            ProtoBuf.ProtoWriter.WriteInt32(12030004, dest);
            break;
        }
        case global::noblesse.Request.Command.GET_QUEST_LIST: {
            // The quest and reward commands use sub-group 1204.
            ProtoBuf.ProtoWriter.WriteInt32(12040001, dest);
            break;
        }
        // QUEST_REWARD at 12040002 and EVENT_QUEST_REWARD at 12030004 are separate members in
        // separate sub-groups. A request built with one is never written with the other's number.
        case global::noblesse.Request.Command.QUEST_REWARD: {
            ProtoBuf.ProtoWriter.WriteInt32(12040002, dest);
            break;
        }
        case global::noblesse.Request.Command.ACCESS_REWARD: {
            ProtoBuf.ProtoWriter.WriteInt32(12040003, dest);
            break;
        }
        case global::noblesse.Request.Command.ATTEND_REWARD: {
            ProtoBuf.ProtoWriter.WriteInt32(12040004, dest);
            break;
        }
        // PUSH_ITEM_REWARD closes sub-group 1204 at 12040005 and the next case moves on to 1205.
        // The next free number in 1204 is 12040006.
        case global::noblesse.Request.Command.PUSH_ITEM_REWARD: {
            ProtoBuf.ProtoWriter.WriteInt32(12040005, dest);
            break;
        }
        case global::noblesse.Request.Command.COLLECTION_LIST: {
            // The collection commands use sub-group 1205.
            ProtoBuf.ProtoWriter.WriteInt32(12050001, dest);
            break;
        }
        case global::noblesse.Request.Command.COLLECTION_REWARD: {
            ProtoBuf.ProtoWriter.WriteInt32(12050002, dest);
            break;
        }
        case global::noblesse.Request.Command.SET_COLLECTION: {
            ProtoBuf.ProtoWriter.WriteInt32(12050003, dest);
            break;
        }
        case global::noblesse.Request.Command.GET_FRIEND_LIST: {
            // The friend commands use sub-group 1207.
            ProtoBuf.ProtoWriter.WriteInt32(12070001, dest);
            break;
        }
        case global::noblesse.Request.Command.FIND_FRIEND_NAME: {
            ProtoBuf.ProtoWriter.WriteInt32(12070002, dest);
            break;
        }
        case global::noblesse.Request.Command.FRIEND_COMMAND: {
            ProtoBuf.ProtoWriter.WriteInt32(12070003, dest);
            break;
        }
        case global::noblesse.Request.Command.SEND_FRIEND_POINT: {
            ProtoBuf.ProtoWriter.WriteInt32(12070004, dest);
            break;
        }
        // GET_LAST_LOGIN_UPDATE is numbered in the friend sub-group at 12070005, not with the 1100
        // session commands. The digits come from this case alone, whatever the member's name
        // suggests.
        case global::noblesse.Request.Command.GET_LAST_LOGIN_UPDATE: {
            ProtoBuf.ProtoWriter.WriteInt32(12070005, dest);
            break;
        }
        case global::noblesse.Request.Command.HERO_COMPOSE: {
            // The 1301 sub-group runs from 13010001 to 13010016 and covers the hero, team
            // and costume commands.
            ProtoBuf.ProtoWriter.WriteInt32(13010001, dest);
            break;
        }
        case global::noblesse.Request.Command.HERO_ENCHANT: {
            ProtoBuf.ProtoWriter.WriteInt32(13010002, dest);
            break;
        }
        case global::noblesse.Request.Command.HERO_EVOLUTION: {
            ProtoBuf.ProtoWriter.WriteInt32(13010003, dest);
            break;
        }
        case global::noblesse.Request.Command.HERO_REMODELING: {
            ProtoBuf.ProtoWriter.WriteInt32(13010004, dest);
            break;
        }
        case global::noblesse.Request.Command.HERO_SKILL_ENCHANT: {
            ProtoBuf.ProtoWriter.WriteInt32(13010005, dest);
            break;
        }
        case global::noblesse.Request.Command.HERO_TRANSCEND: {
            ProtoBuf.ProtoWriter.WriteInt32(13010006, dest);
            break;
        }
        case global::noblesse.Request.Command.HERO_WAKE: {
            ProtoBuf.ProtoWriter.WriteInt32(13010007, dest);
            break;
        }
        case global::noblesse.Request.Command.TEAM_SETTING: {
            ProtoBuf.ProtoWriter.WriteInt32(13010008, dest);
            break;
        }
        case global::noblesse.Request.Command.DELETE_TEAM_ALL: {
            ProtoBuf.ProtoWriter.WriteInt32(13010009, dest);
            break;
        }
        case global::noblesse.Request.Command.REMODELING_CHANGE: {
            ProtoBuf.ProtoWriter.WriteInt32(13010010, dest);
            break;
        }
        // MAX_TRANSCENDING_LIMITS takes 13010011, one below TRANSCENDING_LIMITS at 13010012.
        // Within 1301 the numbers rise in the order the cases are written.
        case global::noblesse.Request.Command.MAX_TRANSCENDING_LIMITS: {
            ProtoBuf.ProtoWriter.WriteInt32(13010011, dest);
            break;
        }
        case global::noblesse.Request.Command.TRANSCENDING_LIMITS: {
            ProtoBuf.ProtoWriter.WriteInt32(13010012, dest);
            break;
        }
        case global::noblesse.Request.Command.COMBINATION_HERO: {
            ProtoBuf.ProtoWriter.WriteInt32(13010013, dest);
            break;
        }
        case global::noblesse.Request.Command.COMBINATION_LIST: {
            ProtoBuf.ProtoWriter.WriteInt32(13010014, dest);
            break;
        }
        // At sequence 0016, sub-group 1301 is the longest run in family 13. The next free number
        // in it is 13010017.
        case global::noblesse.Request.Command.COSTUME_WEAR: {
            ProtoBuf.ProtoWriter.WriteInt32(13010015, dest);
            break;
        }
        case global::noblesse.Request.Command.SET_HERO_COSTUME: {
            ProtoBuf.ProtoWriter.WriteInt32(13010016, dest);
            break;
        }
        case global::noblesse.Request.Command.ITEM_LOCK: {
            // The item lock, sale and decomposition commands use sub-group 1302.
            ProtoBuf.ProtoWriter.WriteInt32(13020001, dest);
            break;
        }
        case global::noblesse.Request.Command.SELL_ITEM: {
            ProtoBuf.ProtoWriter.WriteInt32(13020002, dest);
            break;
        }
        // Sub-group 1302 holds only three codes, 13020001 to 13020003. The next free number in it
        // is 13020004.
        case global::noblesse.Request.Command.CHARACTER_DECOMPOSITION: {
            ProtoBuf.ProtoWriter.WriteInt32(13020003, dest);
            break;
        }
        case global::noblesse.Request.Command.EQUIP_ITEM: {
            // The equipment and soul weapon commands use sub-group 1303, from 13030001 to
            // 13030009.
            ProtoBuf.ProtoWriter.WriteInt32(13030001, dest);
            break;
        }
        case global::noblesse.Request.Command.ENCHANT_EQUIP_ITEM: {
            ProtoBuf.ProtoWriter.WriteInt32(13030002, dest);
            break;
        }
        case global::noblesse.Request.Command.EQUIP_ENCHANT_MAIN: {
            ProtoBuf.ProtoWriter.WriteInt32(13030003, dest);
            break;
        }
        case global::noblesse.Request.Command.EQUIP_OPTION_CHANGE: {
            ProtoBuf.ProtoWriter.WriteInt32(13030004, dest);
            break;
        }
        case global::noblesse.Request.Command.EVOLUTION_EQUIP_ITEM: {
            ProtoBuf.ProtoWriter.WriteInt32(13030005, dest);
            break;
        }
        case global::noblesse.Request.Command.UPGRADE_SOUL_WEAPON: {
            ProtoBuf.ProtoWriter.WriteInt32(13030006, dest);
            break;
        }
        case global::noblesse.Request.Command.COMPOSE_SOUL_WEAPON: {
            ProtoBuf.ProtoWriter.WriteInt32(13030007, dest);
            break;
        }
        // CONVERT_HERO_STONE is numbered inside the equipment sub-group 1303 at 13030008, next to
        // the soul weapon commands, and not with the hero commands in 1301.
        case global::noblesse.Request.Command.CONVERT_HERO_STONE: {
            ProtoBuf.ProtoWriter.WriteInt32(13030008, dest);
            break;
        }
        case global::noblesse.Request.Command.EQUIP_ITEM_ALL_RELEASE: {
            ProtoBuf.ProtoWriter.WriteInt32(13030009, dest);
            break;
        }
        case global::noblesse.Request.Command.USE_COUPON: {
            // The coupon and friend summon commands are the only shown codes in family 15,
            // sub-group 1505.
            ProtoBuf.ProtoWriter.WriteInt32(15050001, dest);
            break;
        }
        case global::noblesse.Request.Command.USE_FRIEND_SUMMON: {
            ProtoBuf.ProtoWriter.WriteInt32(15050002, dest);
            break;
        }
        case global::noblesse.Request.Command.TUTORIAL_STAGE_START: {
            // The dungeon commands take family 16, with 1601 for the tutorial, 1602 for story
            // stages, 1603 for the daily dungeon and 1604 for the wave dungeon.
            ProtoBuf.ProtoWriter.WriteInt32(16010001, dest);
            break;
        }
        // In every family 16 sub-group shown, the start command has sequence 0001 and the end
        // command 0002, as with 16010001 and 16010002 here. The same pairing holds from 1602
        // through 1610, and for guild battle and guild raid in 1803 and 1804.
        case global::noblesse.Request.Command.TUTORIAL_STAGE_END: {
            ProtoBuf.ProtoWriter.WriteInt32(16010002, dest);
            break;
        }
        case global::noblesse.Request.Command.SET_TUTORIAL_LV: {
            ProtoBuf.ProtoWriter.WriteInt32(16010003, dest);
            break;
        }
        case global::noblesse.Request.Command.START_STORY_STAGE: {
            // The story stage sub-group, 1602.
            ProtoBuf.ProtoWriter.WriteInt32(16020001, dest);
            break;
        }
        case global::noblesse.Request.Command.END_STORY_STAGE: {
            ProtoBuf.ProtoWriter.WriteInt32(16020002, dest);
            break;
        }
        case global::noblesse.Request.Command.CLEAR_STAGE_LIST: {
            ProtoBuf.ProtoWriter.WriteInt32(16020003, dest);
            break;
        }
        case global::noblesse.Request.Command.STORY_STAR_REWARD: {
            ProtoBuf.ProtoWriter.WriteInt32(16020004, dest);
            break;
        }
        case global::noblesse.Request.Command.START_DAILY_DUNGEON: {
            // The daily dungeon sub-group, 1603, has only start and end.
            ProtoBuf.ProtoWriter.WriteInt32(16030001, dest);
            break;
        }
        case global::noblesse.Request.Command.END_DAILY_DUNGEON: {
            ProtoBuf.ProtoWriter.WriteInt32(16030002, dest);
            break;
        }
        case global::noblesse.Request.Command.START_WAVE_DUNGEON: {
            // The wave dungeon sub-group, 1604, runs from 16040001 to 16040008.
            ProtoBuf.ProtoWriter.WriteInt32(16040001, dest);
            break;
        }
        case global::noblesse.Request.Command.END_WAVE_DUNGEON: {
            ProtoBuf.ProtoWriter.WriteInt32(16040002, dest);
            break;
        }
        case global::noblesse.Request.Command.WAKE_CHANGE: {
            ProtoBuf.ProtoWriter.WriteInt32(16040003, dest);
            break;
        }
        case global::noblesse.Request.Command.WAVE_DUNGEON_INFO: {
            ProtoBuf.ProtoWriter.WriteInt32(16040004, dest);
            break;
        }
        case global::noblesse.Request.Command.WAVE_DUNGEON_SAVE: {
            ProtoBuf.ProtoWriter.WriteInt32(16040005, dest);
            break;
        }
        // Member names are used exactly as they stand, spelling included. Renaming this member
        // would mean changing this case label too, while the number written would stay 16040006.
        case global::noblesse.Request.Command.WAVE_GUAGE_REWARD: {
            ProtoBuf.ProtoWriter.WriteInt32(16040006, dest);
            break;
        }
        case global::noblesse.Request.Command.WAVE_RANK_REWARD: {
            ProtoBuf.ProtoWriter.WriteInt32(16040007, dest);
            break;
        }
        case global::noblesse.Request.Command.WAVE_RANKING_LIST: {
            ProtoBuf.ProtoWriter.WriteInt32(16040008, dest);
            break;
        }
        case global::noblesse.Request.Command.START_TOWER_DUNGEON: {
            // The tower dungeon commands use sub-group 1605.
            ProtoBuf.ProtoWriter.WriteInt32(16050001, dest);
            break;
        }
        case global::noblesse.Request.Command.END_TOWER_DUNGEON: {
            ProtoBuf.ProtoWriter.WriteInt32(16050002, dest);
            break;
        }
        case global::noblesse.Request.Command.START_SECRET_DUNGEON: {
            // The secret dungeon commands use sub-group 1606.
            ProtoBuf.ProtoWriter.WriteInt32(16060001, dest);
            break;
        }
        case global::noblesse.Request.Command.END_SECRET_DUNGEON: {
            ProtoBuf.ProtoWriter.WriteInt32(16060002, dest);
            break;
        }
        case global::noblesse.Request.Command.SECRET_DUNGEON_LIST: {
            ProtoBuf.ProtoWriter.WriteInt32(16060003, dest);
            break;
        }
        case global::noblesse.Request.Command.START_PVP: {
            // The PvP commands use sub-group 1607, from 16070001 to 16070008.
            ProtoBuf.ProtoWriter.WriteInt32(16070001, dest);
            break;
        }
        case global::noblesse.Request.Command.END_PVP: {
            ProtoBuf.ProtoWriter.WriteInt32(16070002, dest);
            break;
        }
        case global::noblesse.Request.Command.GET_PVP_INFO: {
            ProtoBuf.ProtoWriter.WriteInt32(16070003, dest);
            break;
        }
        case global::noblesse.Request.Command.GET_PVP_LIST: {
            ProtoBuf.ProtoWriter.WriteInt32(16070004, dest);
            break;
        }
        case global::noblesse.Request.Command.PVP_GUAGE_REWARD: {
            ProtoBuf.ProtoWriter.WriteInt32(16070005, dest);
            break;
        }
        case global::noblesse.Request.Command.PVP_RANK_REWARD: {
            ProtoBuf.ProtoWriter.WriteInt32(16070006, dest);
            break;
        }
        case global::noblesse.Request.Command.PVP_RECORD: {
            ProtoBuf.ProtoWriter.WriteInt32(16070007, dest);
            break;
        }
        // FRIEND_SHIP_FIGHT closes sub-group 1607 at 16070008, so it is written with the PvP
        // numbers rather than the 1207 friend numbers.
        case global::noblesse.Request.Command.FRIEND_SHIP_FIGHT: {
            ProtoBuf.ProtoWriter.WriteInt32(16070008, dest);
            break;
        }
        case global::noblesse.Request.Command.CREATE_GUILD: {
            // The guild commands take family 18. This block is sub-group 1801.
            ProtoBuf.ProtoWriter.WriteInt32(18010001, dest);
            break;
        }
        case global::noblesse.Request.Command.GET_GUILD_INFO: {
            ProtoBuf.ProtoWriter.WriteInt32(18010002, dest);
            break;
        }
        case global::noblesse.Request.Command.GET_GUILD_MEMBER: {
            ProtoBuf.ProtoWriter.WriteInt32(18010003, dest);
            break;
        }
        case global::noblesse.Request.Command.CHECK_JOIN_GUILD: {
            ProtoBuf.ProtoWriter.WriteInt32(18010004, dest);
            break;
        }
        case global::noblesse.Request.Command.FIND_GUILD_INFO: {
            ProtoBuf.ProtoWriter.WriteInt32(18010005, dest);
            break;
        }
        case global::noblesse.Request.Command.GUILD_ACCEPT: {
            // The 1802 guild commands run from 18020001 to 18020019.
            ProtoBuf.ProtoWriter.WriteInt32(18020001, dest);
            break;
        }
        case global::noblesse.Request.Command.GUILD_ATTEND: {
            ProtoBuf.ProtoWriter.WriteInt32(18020002, dest);
            break;
        }
        case global::noblesse.Request.Command.GUILD_CHANGE_GRADE: {
            ProtoBuf.ProtoWriter.WriteInt32(18020003, dest);
            break;
        }
        case global::noblesse.Request.Command.GUILD_DETAIL_INFO: {
            ProtoBuf.ProtoWriter.WriteInt32(18020004, dest);
            break;
        }
        case global::noblesse.Request.Command.GUILD_EDIT_JOIN_OPTION: {
            ProtoBuf.ProtoWriter.WriteInt32(18020005, dest);
            break;
        }
        case global::noblesse.Request.Command.GUILD_EMBLEM_CHANGE: {
            ProtoBuf.ProtoWriter.WriteInt32(18020006, dest);
            break;
        }
        case global::noblesse.Request.Command.GUILD_JOIN: {
            ProtoBuf.ProtoWriter.WriteInt32(18020007, dest);
            break;
        }
        case global::noblesse.Request.Command.GUILD_LIST: {
            ProtoBuf.ProtoWriter.WriteInt32(18020008, dest);
            break;
        }
        case global::noblesse.Request.Command.GUILD_MASTER_CHANGE: {
            ProtoBuf.ProtoWriter.WriteInt32(18020009, dest);
            break;
        }
        case global::noblesse.Request.Command.GUILD_MSG_EDIT: {
            ProtoBuf.ProtoWriter.WriteInt32(18020010, dest);
            break;
        }
        case global::noblesse.Request.Command.GUILD_NAME_CHANGE: {
            ProtoBuf.ProtoWriter.WriteInt32(18020011, dest);
            break;
        }
        // GUILD_NAME_CHECK at 18020012 directly follows GUILD_NAME_CHANGE at 18020011.
        // Neighbouring numbers are distinct requests, so an off-by-one edit here changes which
        // guild command goes out.
        case global::noblesse.Request.Command.GUILD_NAME_CHECK: {
            ProtoBuf.ProtoWriter.WriteInt32(18020012, dest);
            break;
        }
        case global::noblesse.Request.Command.GUILD_NEWS_LIST: {
            ProtoBuf.ProtoWriter.WriteInt32(18020013, dest);
            break;
        }
        case global::noblesse.Request.Command.GUILD_NOTIFY_EDIT: {
            ProtoBuf.ProtoWriter.WriteInt32(18020014, dest);
            break;
        }
        case global::noblesse.Request.Command.GUILD_WAIT_CANCEL: {
            ProtoBuf.ProtoWriter.WriteInt32(18020015, dest);
            break;
        }
        case global::noblesse.Request.Command.GUILD_WITH_DRAW: {
            ProtoBuf.ProtoWriter.WriteInt32(18020016, dest);
            break;
        }
        case global::noblesse.Request.Command.GUILD_MEMBER_KICK: {
            ProtoBuf.ProtoWriter.WriteInt32(18020017, dest);
            break;
        }
        case global::noblesse.Request.Command.GUILD_MEMBER_MSG_EDIT: {
            ProtoBuf.ProtoWriter.WriteInt32(18020018, dest);
            break;
        }
        // GUILD_MEMBER_RAID_INFO is in sub-group 1802 at 18020019, while the other guild raid
        // commands are in 1804.
        case global::noblesse.Request.Command.GUILD_MEMBER_RAID_INFO: {
            ProtoBuf.ProtoWriter.WriteInt32(18020019, dest);
            break;
        }
        case global::noblesse.Request.Command.GUILD_BATTLE_ENTER: {
            // The 1803 guild battle commands use two sequences, 0001 to 0008 here and a 01xx
            // sequence starting at 18030101.
            ProtoBuf.ProtoWriter.WriteInt32(18030001, dest);
            break;
        }
        case global::noblesse.Request.Command.GUILD_BATTLE_END: {
            ProtoBuf.ProtoWriter.WriteInt32(18030002, dest);
            break;
        }
        case global::noblesse.Request.Command.GUILD_BATTLE_INFO: {
            ProtoBuf.ProtoWriter.WriteInt32(18030003, dest);
            break;
        }
        case global::noblesse.Request.Command.GUILD_BATTLE_RANK: {
            ProtoBuf.ProtoWriter.WriteInt32(18030004, dest);
            break;
        }
        case global::noblesse.Request.Command.GUILD_BATTLE_LOG: {
            ProtoBuf.ProtoWriter.WriteInt32(18030005, dest);
            break;
        }
        case global::noblesse.Request.Command.GUILD_BATTLE_DAILY_LOG: {
            ProtoBuf.ProtoWriter.WriteInt32(18030006, dest);
            break;
        }
        case global::noblesse.Request.Command.GET_GUILD_BATTLE_POSITION: {
            ProtoBuf.ProtoWriter.WriteInt32(18030007, dest);
            break;
        }
        case global::noblesse.Request.Command.SAVE_GUILD_BATTLE_POSITION: {
            ProtoBuf.ProtoWriter.WriteInt32(18030008, dest);
            break;
        }
        case global::noblesse.Request.Command.GUILD_BATTLE_MEMBER_COMBAT_START: {
            // The guild battle member combat commands start the 01xx sequence inside sub-group
            // 1803.
            ProtoBuf.ProtoWriter.WriteInt32(18030101, dest);
            break;
        }
        case global::noblesse.Request.Command.GUILD_BATTLE_MEMBER_COMBAT_END: {
            ProtoBuf.ProtoWriter.WriteInt32(18030102, dest);
            break;
        }
        // The plain 1803 run stops at 18030008 and the second run starts at 18030101, so the two
        // share the sub-group without overlapping. The plain run could grow up to 18030100 before
        // it met the second.
        case global::noblesse.Request.Command.GUILD_BATTLE_MEMBER_COMBAT_INFO: {
            ProtoBuf.ProtoWriter.WriteInt32(18030103, dest);
            break;
        }
        case global::noblesse.Request.Command.GUILD_RAID_START: {
            // The guild raid commands use sub-group 1804.
            ProtoBuf.ProtoWriter.WriteInt32(18040001, dest);
            break;
        }
        case global::noblesse.Request.Command.GUILD_RAID_END: {
            ProtoBuf.ProtoWriter.WriteInt32(18040002, dest);
            break;
        }
        case global::noblesse.Request.Command.GUILD_RAID_DAMAGE_RANK: {
            ProtoBuf.ProtoWriter.WriteInt32(18040003, dest);
            break;
        }
        case global::noblesse.Request.Command.GUILD_RAID_HERO_ADD: {
            ProtoBuf.ProtoWriter.WriteInt32(18040004, dest);
            break;
        }
        case global::noblesse.Request.Command.GUILD_RAID_HERO_REWARD: {
            ProtoBuf.ProtoWriter.WriteInt32(18040005, dest);
            break;
        }
        case global::noblesse.Request.Command.GUILD_RAID_INFO: {
            ProtoBuf.ProtoWriter.WriteInt32(18040006, dest);
            break;
        }
        // 18040007 is the largest family 18 code shown. The following case drops back to 16080001,
        // which is allowed because each case is matched by member, not by the number it writes.
        case global::noblesse.Request.Command.GUILD_RAID_RANK: {
            ProtoBuf.ProtoWriter.WriteInt32(18040007, dest);
            break;
        }
        case global::noblesse.Request.Command.STAMINA_BATTLE_START: {
            // The stamina battle commands return to family 16 with sub-group 1608. They are listed
            // after the 18xxxxxx cases, which works because case order has no effect.
            ProtoBuf.ProtoWriter.WriteInt32(16080001, dest);
            break;
        }
        case global::noblesse.Request.Command.STAMINA_BATTLE_END: {
            ProtoBuf.ProtoWriter.WriteInt32(16080002, dest);
            break;
        }
        case global::noblesse.Request.Command.STAMINA_BATTLE_INFO: {
            ProtoBuf.ProtoWriter.WriteInt32(16080003, dest);
            break;
        }
        case global::noblesse.Request.Command.STAMINA_BATTLE_RANK: {
            ProtoBuf.ProtoWriter.WriteInt32(16080004, dest);
            break;
        }
        case global::noblesse.Request.Command.STAMINA_BATTLE_REMATCH: {
            ProtoBuf.ProtoWriter.WriteInt32(16080005, dest);
            break;
        }
        case global::noblesse.Request.Command.POWER_WARFARE_COMBAT_START: {
            // The power warfare commands use sub-group 1609, from 16090001 to 16090006.
            ProtoBuf.ProtoWriter.WriteInt32(16090001, dest);
            break;
        }
        case global::noblesse.Request.Command.POWER_WARFARE_COMBAT_END: {
            ProtoBuf.ProtoWriter.WriteInt32(16090002, dest);
            break;
        }
        case global::noblesse.Request.Command.CHOICE_OF_POWER_WARFARE: {
            ProtoBuf.ProtoWriter.WriteInt32(16090003, dest);
            break;
        }
        case global::noblesse.Request.Command.POWER_WARFARE_INFO: {
            ProtoBuf.ProtoWriter.WriteInt32(16090004, dest);
            break;
        }
        case global::noblesse.Request.Command.POWER_WARFARE_RANK: {
            ProtoBuf.ProtoWriter.WriteInt32(16090005, dest);
            break;
        }
        case global::noblesse.Request.Command.POWER_WARFARE_ZONE_INFO: {
            ProtoBuf.ProtoWriter.WriteInt32(16090006, dest);
            break;
        }
        case global::noblesse.Request.Command.ADVENTURE_START: {
            // The adventure commands use sub-group 1610. This is the only shown
            // sub-group with a two-digit index after the family prefix.
            ProtoBuf.ProtoWriter.WriteInt32(16100001, dest);
            break;
        }
        case global::noblesse.Request.Command.ADVENTURE_END: {
            ProtoBuf.ProtoWriter.WriteInt32(16100002, dest);
            break;
        }
        // ADVENTURE_INFO at 16100003 is the last named case. A Command member without a case of
        // its own reaches the default branch when written.
        case global::noblesse.Request.Command.ADVENTURE_INFO: {
            ProtoBuf.ProtoWriter.WriteInt32(16100003, dest);
            break;
        }
        // This branch is reached by any value that has no case above: a Command member without a
        // case, or an integer cast to Command that matches no member.
        default: {
            // ThrowEnumException throws, so an unmapped command stops the write instead of
            // emitting a number. The break after it is needed only because C# forbids a switch
            // section from reaching its end, and the compiler does not know this call never
            // returns normally.
            ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
            break;
        }
    }
}

}
