/*
 * Defines the protobuf-net wire contracts nested in Request: the Command enum of numeric request
 * codes, a one-member ProtocolVersion enum, and two costume messages whose int fields are written
 * as varints under fixed tag numbers. Nothing here runs logic of its own; the attributes tell
 * protobuf-net how each value becomes bytes. Both sides of a connection therefore have to agree on
 * every enum Value and every member tag, while C# names and declaration order can change without
 * touching the bytes. The IExtensible plumbing gives protobuf-net a place to keep fields it does
 * not recognise, so they survive a read-then-write cycle.
 */
namespace noblesse
{
  public partial class Request : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Each request kind maps to an explicit integer, and protobuf-net writes that Value rather
    /// than the member's position or name. Values cluster by their leading digits but are not
    /// declared in numeric order. For example, BUY_SHOP 19000001 comes before FIND_ACCOUNT_INFO
    /// 12010001, which has no effect because every Value is explicit. Changing an existing Value
    /// changes what goes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Command")]
    public enum Command
    {   
            
      /// <summary>
      /// NONE is the lowest value here, but it is not the enum's default: default(Command) is 0,
      /// and no member has that value. Every value from 10000000 to 19000006 lies between 2^21 and
      /// 2^28, so each one encodes as a four-byte varint.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=10000000)]
      NONE = 10000000,
            
      /// <summary>
      /// This first group covers version checks and sign-in, numbered 11000001 to 11000005.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"CHECK_VERSION", Value=11000001)]
      CHECK_VERSION = 11000001,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CHECK_UPDATE", Value=11000002)]
      CHECK_UPDATE = 11000002,
            
      [global::ProtoBuf.ProtoEnum(Name=@"LOGIN_USER", Value=11000003)]
      LOGIN_USER = 11000003,
            
      [global::ProtoBuf.ProtoEnum(Name=@"REGISTER_USER", Value=11000004)]
      REGISTER_USER = 11000004,
            
      [global::ProtoBuf.ProtoEnum(Name=@"DIRECT_LOGIN", Value=11000005)]
      DIRECT_LOGIN = 11000005,
            
      /// <summary>
      /// The user-data reads jump to 11000101–11000107. The values between 11000005 and 11000101
      /// belong to no member, so a peer sending one of them has no name in this enum.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"GET_USER_INFO", Value=11000101)]
      GET_USER_INFO = 11000101,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GET_INVENTORY", Value=11000102)]
      GET_INVENTORY = 11000102,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GET_TEAM_LIST", Value=11000103)]
      GET_TEAM_LIST = 11000103,
            
      [global::ProtoBuf.ProtoEnum(Name=@"COSTUME_INFO", Value=11000104)]
      COSTUME_INFO = 11000104,
            
      [global::ProtoBuf.ProtoEnum(Name=@"DATA_HERO", Value=11000105)]
      DATA_HERO = 11000105,
            
      [global::ProtoBuf.ProtoEnum(Name=@"DATA_BLOODSTONE", Value=11000106)]
      DATA_BLOODSTONE = 11000106,
            
      [global::ProtoBuf.ProtoEnum(Name=@"DATA_SOULWEAPON", Value=11000107)]
      DATA_SOULWEAPON = 11000107,
            
      /// <summary>
      /// The 1900000x shop group is declared here, ahead of values that are numerically lower.
      /// Because each Value is explicit, moving this block elsewhere in the source would not change
      /// the encoding.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"BUY_SHOP", Value=19000001)]
      BUY_SHOP = 19000001,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GET_BUY_PACKAGE_ITEM", Value=19000002)]
      GET_BUY_PACKAGE_ITEM = 19000002,
            
      [global::ProtoBuf.ProtoEnum(Name=@"HOT_DEAL_SHOP_LIST", Value=19000003)]
      HOT_DEAL_SHOP_LIST = 19000003,
            
      [global::ProtoBuf.ProtoEnum(Name=@"MY_HOT_DEAL_BUY_LIST", Value=19000004)]
      MY_HOT_DEAL_BUY_LIST = 19000004,
            
      [global::ProtoBuf.ProtoEnum(Name=@"PACKAGE_ITEM_SHOP", Value=19000005)]
      PACKAGE_ITEM_SHOP = 19000005,
            
      [global::ProtoBuf.ProtoEnum(Name=@"REWARD_PACKAGE_ITEM", Value=19000006)]
      REWARD_PACKAGE_ITEM = 19000006,
            
      /// <summary>
      /// This account and profile group runs 12010001 to 12010013. The last two digits count up by
      /// one per member, so a new member in this group would need the next unused number, 12010014.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"FIND_ACCOUNT_INFO", Value=12010001)]
      FIND_ACCOUNT_INFO = 12010001,
            
      [global::ProtoBuf.ProtoEnum(Name=@"VISIT_USER", Value=12010002)]
      VISIT_USER = 12010002,
            
      [global::ProtoBuf.ProtoEnum(Name=@"PROFILE_MEMO", Value=12010003)]
      PROFILE_MEMO = 12010003,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GET_PROFILE_INFO", Value=12010004)]
      GET_PROFILE_INFO = 12010004,
            
      [global::ProtoBuf.ProtoEnum(Name=@"HALL_OF_FAME", Value=12010005)]
      HALL_OF_FAME = 12010005,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ACCOUNT_LINK", Value=12010006)]
      ACCOUNT_LINK = 12010006,
            
      [global::ProtoBuf.ProtoEnum(Name=@"WITH_DRAW_USER", Value=12010007)]
      WITH_DRAW_USER = 12010007,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CANCEL_WITH_DRAW_USER", Value=12010008)]
      CANCEL_WITH_DRAW_USER = 12010008,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CHECK_GOODS_LIST", Value=12010009)]
      CHECK_GOODS_LIST = 12010009,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CHANGE_NICK_NAME", Value=12010010)]
      CHANGE_NICK_NAME = 12010010,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ADD_PLAYER_SKILL", Value=12010011)]
      ADD_PLAYER_SKILL = 12010011,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CHANGE_PLAYER_SKILL", Value=12010012)]
      CHANGE_PLAYER_SKILL = 12010012,
            
      [global::ProtoBuf.ProtoEnum(Name=@"INVEN_EXTEND", Value=12010013)]
      INVEN_EXTEND = 12010013,
            
      /// <summary>
      /// The 1202xxxx group, numbered 12020001–12020004, holds post and mailbox item requests.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"GET_POST_ITEM", Value=12020001)]
      GET_POST_ITEM = 12020001,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GET_POST_LIST", Value=12020002)]
      GET_POST_LIST = 12020002,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GET_POST_CHOICE_ITEM", Value=12020003)]
      GET_POST_CHOICE_ITEM = 12020003,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GET_POST_IMPROVE_ITEM", Value=12020004)]
      GET_POST_IMPROVE_ITEM = 12020004,
            
      /// <summary>
      /// The 1203xxxx group holds event listing, attendance and event-quest requests.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"GET_EVENT_LIST", Value=12030001)]
      GET_EVENT_LIST = 12030001,
            
      [global::ProtoBuf.ProtoEnum(Name=@"EVENT_LOGIN_ATTEND", Value=12030002)]
      EVENT_LOGIN_ATTEND = 12030002,
            
      [global::ProtoBuf.ProtoEnum(Name=@"EVENT_QUEST_LIST", Value=12030003)]
      EVENT_QUEST_LIST = 12030003,
            
      [global::ProtoBuf.ProtoEnum(Name=@"EVENT_QUEST_REWARD", Value=12030004)]
      EVENT_QUEST_REWARD = 12030004,
            
      /// <summary>
      /// The 1204xxxx group holds quest and reward-claim requests, numbered 12040001–12040005.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"GET_QUEST_LIST", Value=12040001)]
      GET_QUEST_LIST = 12040001,
            
      [global::ProtoBuf.ProtoEnum(Name=@"QUEST_REWARD", Value=12040002)]
      QUEST_REWARD = 12040002,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ACCESS_REWARD", Value=12040003)]
      ACCESS_REWARD = 12040003,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ATTEND_REWARD", Value=12040004)]
      ATTEND_REWARD = 12040004,
            
      [global::ProtoBuf.ProtoEnum(Name=@"PUSH_ITEM_REWARD", Value=12040005)]
      PUSH_ITEM_REWARD = 12040005,
            
      /// <summary>
      /// The 1205xxxx group covers collections, with three members from 12050001 to 12050003.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"COLLECTION_LIST", Value=12050001)]
      COLLECTION_LIST = 12050001,
            
      [global::ProtoBuf.ProtoEnum(Name=@"COLLECTION_REWARD", Value=12050002)]
      COLLECTION_REWARD = 12050002,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_COLLECTION", Value=12050003)]
      SET_COLLECTION = 12050003,
            
      /// <summary>
      /// The 1207xxxx group covers friends, from listing and search through to point sending and
      /// last-login refresh.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"GET_FRIEND_LIST", Value=12070001)]
      GET_FRIEND_LIST = 12070001,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FIND_FRIEND_NAME", Value=12070002)]
      FIND_FRIEND_NAME = 12070002,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FRIEND_COMMAND", Value=12070003)]
      FRIEND_COMMAND = 12070003,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SEND_FRIEND_POINT", Value=12070004)]
      SEND_FRIEND_POINT = 12070004,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GET_LAST_LOGIN_UPDATE", Value=12070005)]
      GET_LAST_LOGIN_UPDATE = 12070005,
            
      /// <summary>
      /// The 1301xxxx hero group is the largest numbered run here, 13010001 through 13010016, and
      /// it includes the team and costume commands as well as hero upgrades.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"HERO_COMPOSE", Value=13010001)]
      HERO_COMPOSE = 13010001,
            
      [global::ProtoBuf.ProtoEnum(Name=@"HERO_ENCHANT", Value=13010002)]
      HERO_ENCHANT = 13010002,
            
      [global::ProtoBuf.ProtoEnum(Name=@"HERO_EVOLUTION", Value=13010003)]
      HERO_EVOLUTION = 13010003,
            
      [global::ProtoBuf.ProtoEnum(Name=@"HERO_REMODELING", Value=13010004)]
      HERO_REMODELING = 13010004,
            
      [global::ProtoBuf.ProtoEnum(Name=@"HERO_SKILL_ENCHANT", Value=13010005)]
      HERO_SKILL_ENCHANT = 13010005,
            
      [global::ProtoBuf.ProtoEnum(Name=@"HERO_TRANSCEND", Value=13010006)]
      HERO_TRANSCEND = 13010006,
            
      [global::ProtoBuf.ProtoEnum(Name=@"HERO_WAKE", Value=13010007)]
      HERO_WAKE = 13010007,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TEAM_SETTING", Value=13010008)]
      TEAM_SETTING = 13010008,
            
      [global::ProtoBuf.ProtoEnum(Name=@"DELETE_TEAM_ALL", Value=13010009)]
      DELETE_TEAM_ALL = 13010009,
            
      [global::ProtoBuf.ProtoEnum(Name=@"REMODELING_CHANGE", Value=13010010)]
      REMODELING_CHANGE = 13010010,
            
      [global::ProtoBuf.ProtoEnum(Name=@"MAX_TRANSCENDING_LIMITS", Value=13010011)]
      MAX_TRANSCENDING_LIMITS = 13010011,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TRANSCENDING_LIMITS", Value=13010012)]
      TRANSCENDING_LIMITS = 13010012,
            
      [global::ProtoBuf.ProtoEnum(Name=@"COMBINATION_HERO", Value=13010013)]
      COMBINATION_HERO = 13010013,
            
      [global::ProtoBuf.ProtoEnum(Name=@"COMBINATION_LIST", Value=13010014)]
      COMBINATION_LIST = 13010014,
            
      /// <summary>
      /// COSTUME_WEAR shares its name with the CostumeWear message class declared further down.
      /// SET_HERO_COSTUME, with the next value, likewise shares its name with SetHeroCostume.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"COSTUME_WEAR", Value=13010015)]
      COSTUME_WEAR = 13010015,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_HERO_COSTUME", Value=13010016)]
      SET_HERO_COSTUME = 13010016,
            
      /// <summary>
      /// The 1302xxxx group holds item lock, sell and decomposition requests.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"ITEM_LOCK", Value=13020001)]
      ITEM_LOCK = 13020001,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SELL_ITEM", Value=13020002)]
      SELL_ITEM = 13020002,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CHARACTER_DECOMPOSITION", Value=13020003)]
      CHARACTER_DECOMPOSITION = 13020003,
            
      /// <summary>
      /// The 1303xxxx group covers equipment and soul weapons, from 13030001 to 13030009.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"EQUIP_ITEM", Value=13030001)]
      EQUIP_ITEM = 13030001,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ENCHANT_EQUIP_ITEM", Value=13030002)]
      ENCHANT_EQUIP_ITEM = 13030002,
            
      [global::ProtoBuf.ProtoEnum(Name=@"EQUIP_ENCHANT_MAIN", Value=13030003)]
      EQUIP_ENCHANT_MAIN = 13030003,
            
      [global::ProtoBuf.ProtoEnum(Name=@"EQUIP_OPTION_CHANGE", Value=13030004)]
      EQUIP_OPTION_CHANGE = 13030004,
            
      [global::ProtoBuf.ProtoEnum(Name=@"EVOLUTION_EQUIP_ITEM", Value=13030005)]
      EVOLUTION_EQUIP_ITEM = 13030005,
            
      [global::ProtoBuf.ProtoEnum(Name=@"UPGRADE_SOUL_WEAPON", Value=13030006)]
      UPGRADE_SOUL_WEAPON = 13030006,
            
      [global::ProtoBuf.ProtoEnum(Name=@"COMPOSE_SOUL_WEAPON", Value=13030007)]
      COMPOSE_SOUL_WEAPON = 13030007,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CONVERT_HERO_STONE", Value=13030008)]
      CONVERT_HERO_STONE = 13030008,
            
      [global::ProtoBuf.ProtoEnum(Name=@"EQUIP_ITEM_ALL_RELEASE", Value=13030009)]
      EQUIP_ITEM_ALL_RELEASE = 13030009,
            
      /// <summary>
      /// The 1505xxxx group is the only one starting with 15, and it holds the coupon and
      /// friend-summon requests.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"USE_COUPON", Value=15050001)]
      USE_COUPON = 15050001,
            
      [global::ProtoBuf.ProtoEnum(Name=@"USE_FRIEND_SUMMON", Value=15050002)]
      USE_FRIEND_SUMMON = 15050002,
            
      /// <summary>
      /// The 16 prefix begins the stage and battle codes. The third and fourth digits pick the
      /// mode: 01 for tutorial, 02 for story, 03 for daily, and so on up to 10.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"TUTORIAL_STAGE_START", Value=16010001)]
      TUTORIAL_STAGE_START = 16010001,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TUTORIAL_STAGE_END", Value=16010002)]
      TUTORIAL_STAGE_END = 16010002,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_TUTORIAL_LV", Value=16010003)]
      SET_TUTORIAL_LV = 16010003,
            
      /// <summary>
      /// The story stage group is numbered 16020001–16020004, with start and end as the first two.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"START_STORY_STAGE", Value=16020001)]
      START_STORY_STAGE = 16020001,
            
      [global::ProtoBuf.ProtoEnum(Name=@"END_STORY_STAGE", Value=16020002)]
      END_STORY_STAGE = 16020002,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CLEAR_STAGE_LIST", Value=16020003)]
      CLEAR_STAGE_LIST = 16020003,
            
      [global::ProtoBuf.ProtoEnum(Name=@"STORY_STAR_REWARD", Value=16020004)]
      STORY_STAR_REWARD = 16020004,
            
      /// <summary>
      /// The daily dungeon group has only a start/end pair, 16030001 and 16030002.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"START_DAILY_DUNGEON", Value=16030001)]
      START_DAILY_DUNGEON = 16030001,
            
      [global::ProtoBuf.ProtoEnum(Name=@"END_DAILY_DUNGEON", Value=16030002)]
      END_DAILY_DUNGEON = 16030002,
            
      /// <summary>
      /// The wave dungeon group, 1604xxxx, has eight members. Beyond start and end it includes
      /// save, gauge and ranking requests.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"START_WAVE_DUNGEON", Value=16040001)]
      START_WAVE_DUNGEON = 16040001,
            
      [global::ProtoBuf.ProtoEnum(Name=@"END_WAVE_DUNGEON", Value=16040002)]
      END_WAVE_DUNGEON = 16040002,
            
      [global::ProtoBuf.ProtoEnum(Name=@"WAKE_CHANGE", Value=16040003)]
      WAKE_CHANGE = 16040003,
            
      [global::ProtoBuf.ProtoEnum(Name=@"WAVE_DUNGEON_INFO", Value=16040004)]
      WAVE_DUNGEON_INFO = 16040004,
            
      [global::ProtoBuf.ProtoEnum(Name=@"WAVE_DUNGEON_SAVE", Value=16040005)]
      WAVE_DUNGEON_SAVE = 16040005,
            
      [global::ProtoBuf.ProtoEnum(Name=@"WAVE_GUAGE_REWARD", Value=16040006)]
      WAVE_GUAGE_REWARD = 16040006,
            
      [global::ProtoBuf.ProtoEnum(Name=@"WAVE_RANK_REWARD", Value=16040007)]
      WAVE_RANK_REWARD = 16040007,
            
      [global::ProtoBuf.ProtoEnum(Name=@"WAVE_RANKING_LIST", Value=16040008)]
      WAVE_RANKING_LIST = 16040008,
            
      /// <summary>
      /// Tower dungeon has only a start/end pair under 1605xxxx.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"START_TOWER_DUNGEON", Value=16050001)]
      START_TOWER_DUNGEON = 16050001,
            
      [global::ProtoBuf.ProtoEnum(Name=@"END_TOWER_DUNGEON", Value=16050002)]
      END_TOWER_DUNGEON = 16050002,
            
      /// <summary>
      /// Secret dungeon uses 1606xxxx: start, end and a list request.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"START_SECRET_DUNGEON", Value=16060001)]
      START_SECRET_DUNGEON = 16060001,
            
      [global::ProtoBuf.ProtoEnum(Name=@"END_SECRET_DUNGEON", Value=16060002)]
      END_SECRET_DUNGEON = 16060002,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SECRET_DUNGEON_LIST", Value=16060003)]
      SECRET_DUNGEON_LIST = 16060003,
            
      /// <summary>
      /// PvP uses 1607xxxx, with eight members ending at FRIEND_SHIP_FIGHT 16070008.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"START_PVP", Value=16070001)]
      START_PVP = 16070001,
            
      [global::ProtoBuf.ProtoEnum(Name=@"END_PVP", Value=16070002)]
      END_PVP = 16070002,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GET_PVP_INFO", Value=16070003)]
      GET_PVP_INFO = 16070003,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GET_PVP_LIST", Value=16070004)]
      GET_PVP_LIST = 16070004,
            
      [global::ProtoBuf.ProtoEnum(Name=@"PVP_GUAGE_REWARD", Value=16070005)]
      PVP_GUAGE_REWARD = 16070005,
            
      [global::ProtoBuf.ProtoEnum(Name=@"PVP_RANK_REWARD", Value=16070006)]
      PVP_RANK_REWARD = 16070006,
            
      [global::ProtoBuf.ProtoEnum(Name=@"PVP_RECORD", Value=16070007)]
      PVP_RECORD = 16070007,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FRIEND_SHIP_FIGHT", Value=16070008)]
      FRIEND_SHIP_FIGHT = 16070008,
            
      /// <summary>
      /// Guild codes start with 18. The 1801xxxx block holds creation and lookup requests.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"CREATE_GUILD", Value=18010001)]
      CREATE_GUILD = 18010001,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GET_GUILD_INFO", Value=18010002)]
      GET_GUILD_INFO = 18010002,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GET_GUILD_MEMBER", Value=18010003)]
      GET_GUILD_MEMBER = 18010003,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CHECK_JOIN_GUILD", Value=18010004)]
      CHECK_JOIN_GUILD = 18010004,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FIND_GUILD_INFO", Value=18010005)]
      FIND_GUILD_INFO = 18010005,
            
      /// <summary>
      /// The 1802xxxx block holds the guild management requests, numbered sequentially from
      /// 18020001 to 18020019.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"GUILD_ACCEPT", Value=18020001)]
      GUILD_ACCEPT = 18020001,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GUILD_ATTEND", Value=18020002)]
      GUILD_ATTEND = 18020002,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GUILD_CHANGE_GRADE", Value=18020003)]
      GUILD_CHANGE_GRADE = 18020003,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GUILD_DETAIL_INFO", Value=18020004)]
      GUILD_DETAIL_INFO = 18020004,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GUILD_EDIT_JOIN_OPTION", Value=18020005)]
      GUILD_EDIT_JOIN_OPTION = 18020005,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GUILD_EMBLEM_CHANGE", Value=18020006)]
      GUILD_EMBLEM_CHANGE = 18020006,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GUILD_JOIN", Value=18020007)]
      GUILD_JOIN = 18020007,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GUILD_LIST", Value=18020008)]
      GUILD_LIST = 18020008,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GUILD_MASTER_CHANGE", Value=18020009)]
      GUILD_MASTER_CHANGE = 18020009,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GUILD_MSG_EDIT", Value=18020010)]
      GUILD_MSG_EDIT = 18020010,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GUILD_NAME_CHANGE", Value=18020011)]
      GUILD_NAME_CHANGE = 18020011,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GUILD_NAME_CHECK", Value=18020012)]
      GUILD_NAME_CHECK = 18020012,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GUILD_NEWS_LIST", Value=18020013)]
      GUILD_NEWS_LIST = 18020013,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GUILD_NOTIFY_EDIT", Value=18020014)]
      GUILD_NOTIFY_EDIT = 18020014,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GUILD_WAIT_CANCEL", Value=18020015)]
      GUILD_WAIT_CANCEL = 18020015,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GUILD_WITH_DRAW", Value=18020016)]
      GUILD_WITH_DRAW = 18020016,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GUILD_MEMBER_KICK", Value=18020017)]
      GUILD_MEMBER_KICK = 18020017,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GUILD_MEMBER_MSG_EDIT", Value=18020018)]
      GUILD_MEMBER_MSG_EDIT = 18020018,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GUILD_MEMBER_RAID_INFO", Value=18020019)]
      GUILD_MEMBER_RAID_INFO = 18020019,
            
      /// <summary>
      /// Guild battle requests use 1803xxxx and are numbered 18030001 to 18030008.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"GUILD_BATTLE_ENTER", Value=18030001)]
      GUILD_BATTLE_ENTER = 18030001,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GUILD_BATTLE_END", Value=18030002)]
      GUILD_BATTLE_END = 18030002,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GUILD_BATTLE_INFO", Value=18030003)]
      GUILD_BATTLE_INFO = 18030003,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GUILD_BATTLE_RANK", Value=18030004)]
      GUILD_BATTLE_RANK = 18030004,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GUILD_BATTLE_LOG", Value=18030005)]
      GUILD_BATTLE_LOG = 18030005,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GUILD_BATTLE_DAILY_LOG", Value=18030006)]
      GUILD_BATTLE_DAILY_LOG = 18030006,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GET_GUILD_BATTLE_POSITION", Value=18030007)]
      GET_GUILD_BATTLE_POSITION = 18030007,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SAVE_GUILD_BATTLE_POSITION", Value=18030008)]
      SAVE_GUILD_BATTLE_POSITION = 18030008,
            
      /// <summary>
      /// The member-combat requests form a sub-run inside 1803xxxx at 18030101–18030103. This keeps
      /// them apart from the 18030001–18030008 run above without needing a new prefix.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"GUILD_BATTLE_MEMBER_COMBAT_START", Value=18030101)]
      GUILD_BATTLE_MEMBER_COMBAT_START = 18030101,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GUILD_BATTLE_MEMBER_COMBAT_END", Value=18030102)]
      GUILD_BATTLE_MEMBER_COMBAT_END = 18030102,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GUILD_BATTLE_MEMBER_COMBAT_INFO", Value=18030103)]
      GUILD_BATTLE_MEMBER_COMBAT_INFO = 18030103,
            
      /// <summary>
      /// Guild raid requests use 1804xxxx, numbered 18040001 to 18040007.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"GUILD_RAID_START", Value=18040001)]
      GUILD_RAID_START = 18040001,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GUILD_RAID_END", Value=18040002)]
      GUILD_RAID_END = 18040002,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GUILD_RAID_DAMAGE_RANK", Value=18040003)]
      GUILD_RAID_DAMAGE_RANK = 18040003,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GUILD_RAID_HERO_ADD", Value=18040004)]
      GUILD_RAID_HERO_ADD = 18040004,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GUILD_RAID_HERO_REWARD", Value=18040005)]
      GUILD_RAID_HERO_REWARD = 18040005,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GUILD_RAID_INFO", Value=18040006)]
      GUILD_RAID_INFO = 18040006,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GUILD_RAID_RANK", Value=18040007)]
      GUILD_RAID_RANK = 18040007,
            
      /// <summary>
      /// The stamina battle codes (1608xxxx) belong to the 16 family but are declared after the
      /// guild block. Their placement in the source has no effect on the bytes sent.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"STAMINA_BATTLE_START", Value=16080001)]
      STAMINA_BATTLE_START = 16080001,
            
      [global::ProtoBuf.ProtoEnum(Name=@"STAMINA_BATTLE_END", Value=16080002)]
      STAMINA_BATTLE_END = 16080002,
            
      [global::ProtoBuf.ProtoEnum(Name=@"STAMINA_BATTLE_INFO", Value=16080003)]
      STAMINA_BATTLE_INFO = 16080003,
            
      [global::ProtoBuf.ProtoEnum(Name=@"STAMINA_BATTLE_RANK", Value=16080004)]
      STAMINA_BATTLE_RANK = 16080004,
            
      [global::ProtoBuf.ProtoEnum(Name=@"STAMINA_BATTLE_REMATCH", Value=16080005)]
      STAMINA_BATTLE_REMATCH = 16080005,
            
      /// <summary>
      /// The 1609xxxx block holds the power warfare requests, numbered 16090001–16090006.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"POWER_WARFARE_COMBAT_START", Value=16090001)]
      POWER_WARFARE_COMBAT_START = 16090001,
            
      [global::ProtoBuf.ProtoEnum(Name=@"POWER_WARFARE_COMBAT_END", Value=16090002)]
      POWER_WARFARE_COMBAT_END = 16090002,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CHOICE_OF_POWER_WARFARE", Value=16090003)]
      CHOICE_OF_POWER_WARFARE = 16090003,
            
      [global::ProtoBuf.ProtoEnum(Name=@"POWER_WARFARE_INFO", Value=16090004)]
      POWER_WARFARE_INFO = 16090004,
            
      [global::ProtoBuf.ProtoEnum(Name=@"POWER_WARFARE_RANK", Value=16090005)]
      POWER_WARFARE_RANK = 16090005,
            
      [global::ProtoBuf.ProtoEnum(Name=@"POWER_WARFARE_ZONE_INFO", Value=16090006)]
      POWER_WARFARE_ZONE_INFO = 16090006,
            
      /// <summary>
      /// The adventure codes continue the 16 family at 1610xxxx. This is the first mode number with
      /// two digits, so the values here are larger than the 1609xxxx block.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"ADVENTURE_START", Value=16100001)]
      ADVENTURE_START = 16100001,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ADVENTURE_END", Value=16100002)]
      ADVENTURE_END = 16100002,
            
      /// <summary>
      /// A trailing comma after the last member is legal in C# and has no effect on the enum.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"ADVENTURE_INFO", Value=16100003)]
      ADVENTURE_INFO = 16100003,
    }
  
    /// <summary>
    /// This enum holds a single constant. The enum's underlying type is int, so any Value above
    /// 2147483647 would not compile. The current value is between 2^28 and 2^35, so it encodes as a
    /// five-byte varint.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ProtocolVersion")]
    public enum ProtocolVersion
    {   
            
      [global::ProtoBuf.ProtoEnum(Name=@"PROTOCOL_VERSION", Value=2018082819)]
      PROTOCOL_VERSION = 2018082819
    }
  
    public partial class SetHeroCostume : global::ProtoBuf.IExtensible
    {
  
      /// <summary>
      /// Tag 2 ties this property to field 2 of SetHeroCostume. IsRequired makes protobuf-net write
      /// the field even when it is 0, whereas a non-required int holding 0 would be left out.
      /// TwosComplement is a plain varint: 3 costs one byte, but any negative value costs ten.
      /// </summary>
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"costume_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int costume_index
      {
        get { return _costume_index; }
        // The setter stores any int as given, negatives included; no range check happens on either
        // set or serialize.
        set { _costume_index = value; }
      }


      /// <summary>
      /// protobuf-net calls this explicit IExtensible implementation to store fields it cannot
      /// match to a member. When createIfMissing is false, the caller can ask for existing
      /// extension data without forcing an allocation.
      /// </summary>
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    }
    
    [global::ProtoBuf.ProtoContract(Name=@"CostumeWear")]
    public partial class CostumeWear : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// protobuf-net builds the message through this parameterless constructor and then sets
      /// members from the stream. Any member absent from the input therefore stays at its C#
      /// default of 0.
      /// </summary>
      public CostumeWear() {}
  
      /// <summary>
      /// All four fields start at 0, and IsRequired means zeros are still written. An all-default
      /// CostumeWear therefore serializes to 8 bytes: four one-byte keys, each followed by a 0x00
      /// value byte.
      /// </summary>
      private int _hero_uid;
      /// <summary>
      /// Field 1 with wire type 0 gives the key byte (1 &lt;&lt; 3) | 0 = 0x08. A hero_uid of 5 is
      /// written as 0x08 0x05.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"hero_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int hero_uid
      {
        get { return _hero_uid; }
        set { _hero_uid = value; }
      }

      /// <summary>
      /// costume_type uses tag 2, so its key byte is (2 &lt;&lt; 3) | 0 = 0x10. Values from 0 to
      /// 127 fit in one value byte.
      /// </summary>
      private int _costume_type;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"costume_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int costume_type
      {
        get { return _costume_type; }
        set { _costume_type = value; }
      }

      /// <summary>
      /// costume_uid uses tag 3, so its key byte is 0x18. A value of 300 takes two varint bytes,
      /// 0xAC 0x02.
      /// </summary>
      private int _costume_uid;
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"costume_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int costume_uid
      {
        get { return _costume_uid; }
        set { _costume_uid = value; }
      }

      /// <summary>
      /// This costume_index uses tag 4 (key byte 0x20), while the same-named property in
      /// SetHeroCostume uses tag 2. Tags are scoped to their own message, so the two never collide.
      /// </summary>
      private int _costume_index;
      [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"costume_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int costume_index
      {
        get { return _costume_index; }
        // Like the other setters here, this one stores the value without checking it. A negative
        // index would cost ten bytes on the wire.
        set { _costume_index = value; }
      }


      /// <summary>
      /// This field stays null until protobuf-net either meets an unknown field while reading or
      /// asks for the store with createIfMissing true. Whatever raw data it then holds is written
      /// back out on the next serialize.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      /// <summary>
      /// Passing the field by ref lets the Extensible helper assign a newly created store directly
      /// into this instance. Later calls then reuse that same store instead of creating another.
      /// </summary>
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    }
    
  }
  
}
