/*
 * Defines the result codes carried in a Response: a nested enum whose protobuf-net attributes give
 * each member its wire name and number. Protocol codes run 0–95 without a gap, then 200–206, then
 * 220–252. The members after the existing comment carry no ProtoEnum attribute and take 96–139,
 * between the two protocol blocks. Two of those names are aliases that reuse the numbers 135 and
 * 139, so the enum has more names than distinct values.
 */
using ProtoBuf;

namespace noblesse
{
    public partial class Response : IExtensible
    {
        /// <summary>
        /// The contract name matches the C# name of the nested enum. Each member's ProtoEnum Name
        /// and Value repeat its C# name and number, so a C# rename changes neither the schema name
        /// nor the number as long as the attribute is left alone.
        /// </summary>
        [ProtoContract(Name = "Result")]
        public enum Result
        {
            /// <summary>
            /// Zero is the default of any C# enum, so a Result field that is never assigned, or
            /// default(Result), reads as SUCCESS.
            /// </summary>
            [ProtoEnum(Name = "SUCCESS", Value = 0)] SUCCESS = 0,
            /// <summary>
            /// FAILURE, at 1, is the first value that no longer equals SUCCESS; from here on each
            /// code names one specific reason for refusal.
            /// </summary>
            [ProtoEnum(Name = "FAILURE", Value = 1)] FAILURE = 1,
            [ProtoEnum(Name = "FIELD_MISSING", Value = 2)] FIELD_MISSING = 2,
            [ProtoEnum(Name = "SESSION_EXPIRED", Value = 3)] SESSION_EXPIRED = 3,
            [ProtoEnum(Name = "USER_NOT_FOUND", Value = 4)] USER_NOT_FOUND = 4,
            [ProtoEnum(Name = "USER_BLOCKED", Value = 5)] USER_BLOCKED = 5,
            [ProtoEnum(Name = "USER_WITHDRAW", Value = 6)] USER_WITHDRAW = 6,
            /// <summary>
            /// From here to 27 the codes are unique-name, user-state and team-slot checks; the slot
            /// codes 12, 14, 15 and 16 separate a filled slot, an empty slot, a bad slot and a bad
            /// move.
            /// </summary>
            [ProtoEnum(Name = "EXIST_NICKNAME_TOKEN", Value = 7)] EXIST_NICKNAME_TOKEN = 7,
            [ProtoEnum(Name = "USER_INVALID", Value = 8)] USER_INVALID = 8,
            [ProtoEnum(Name = "ITEM_INVALID", Value = 9)] ITEM_INVALID = 9,
            [ProtoEnum(Name = "TEAM_INVALID", Value = 10)] TEAM_INVALID = 10,
            [ProtoEnum(Name = "EXIST_TEAM_HERO", Value = 11)] EXIST_TEAM_HERO = 11,
            [ProtoEnum(Name = "NOT_EMPTY_TEAM_SLOT", Value = 12)] NOT_EMPTY_TEAM_SLOT = 12,
            [ProtoEnum(Name = "DELETE_LEADER_ERROR", Value = 13)] DELETE_LEADER_ERROR = 13,
            [ProtoEnum(Name = "EMPTY_TEAM_SLOT", Value = 14)] EMPTY_TEAM_SLOT = 14,
            [ProtoEnum(Name = "TEAM_SLOT_INVALID", Value = 15)] TEAM_SLOT_INVALID = 15,
            [ProtoEnum(Name = "MOVE_SLOT_INVALID", Value = 16)] MOVE_SLOT_INVALID = 16,
            /// <summary>
            /// The codes 17 and 18 pair up as mode and id mismatches; both compare against a
            /// recorded last play and are distinct numbers, so a caller can tell which part failed.
            /// </summary>
            [ProtoEnum(Name = "LAST_PLAY_MODE_NOT_MATCH", Value = 17)] LAST_PLAY_MODE_NOT_MATCH = 17,
            [ProtoEnum(Name = "LAST_PLAY_ID_NOT_MATCH", Value = 18)] LAST_PLAY_ID_NOT_MATCH = 18,
            [ProtoEnum(Name = "EXIST_TEAM_GROUP", Value = 19)] EXIST_TEAM_GROUP = 19,
            [ProtoEnum(Name = "INVALID_RESOURCE", Value = 20)] INVALID_RESOURCE = 20,
            [ProtoEnum(Name = "PREVIOUS_STAGE_ERROR", Value = 21)] PREVIOUS_STAGE_ERROR = 21,
            /// <summary>
            /// The "_LACK" codes (22, 26, 30, 35, 36, 50, 51, 58, 69, 72, 77, 89) each stand for a
            /// different currency or counter, so a check on a single lack code misses the others.
            /// </summary>
            [ProtoEnum(Name = "ENERGY_LACK", Value = 22)] ENERGY_LACK = 22,
            [ProtoEnum(Name = "ATTACH_TEAM_HERO", Value = 23)] ATTACH_TEAM_HERO = 23,
            [ProtoEnum(Name = "LOCK_ITEM", Value = 24)] LOCK_ITEM = 24,
            [ProtoEnum(Name = "MAX_ENCHANT", Value = 25)] MAX_ENCHANT = 25,
            /// <summary>
            /// MAX_ENCHANT is 25, while MAX_ENCHANT_NOT further down is 247; the two names differ
            /// only by a suffix and are not aliases.
            /// </summary>
            [ProtoEnum(Name = "MONEY_LACK", Value = 26)] MONEY_LACK = 26,
            [ProtoEnum(Name = "GRADE_ERROR", Value = 27)] GRADE_ERROR = 27,
            [ProtoEnum(Name = "LEVEL_ERROR", Value = 28)] LEVEL_ERROR = 28,
            [ProtoEnum(Name = "ENCHANT_ERROR", Value = 29)] ENCHANT_ERROR = 29,
            [ProtoEnum(Name = "ITEM_COUNT_LACK", Value = 30)] ITEM_COUNT_LACK = 30,
            [ProtoEnum(Name = "MATERIAL_ERROR", Value = 31)] MATERIAL_ERROR = 31,
            [ProtoEnum(Name = "MAX_TRANSCEND", Value = 32)] MAX_TRANSCEND = 32,
            [ProtoEnum(Name = "EQUIP_SLOT_TYPE_ERROR", Value = 33)] EQUIP_SLOT_TYPE_ERROR = 33,
            [ProtoEnum(Name = "EMPTY_EQUIP_ITEM", Value = 34)] EMPTY_EQUIP_ITEM = 34,
            [ProtoEnum(Name = "TICKET_LACK", Value = 35)] TICKET_LACK = 35,
            [ProtoEnum(Name = "CASH_LACK", Value = 36)] CASH_LACK = 36,
            /// <summary>
            /// VERSION_CHECK_FAIL sits inside the general block at 37 rather than beside the
            /// session codes at 3–8.
            /// </summary>
            [ProtoEnum(Name = "VERSION_CHECK_FAIL", Value = 37)] VERSION_CHECK_FAIL = 37,
            [ProtoEnum(Name = "FRIEND_MAX_COUNT", Value = 38)] FRIEND_MAX_COUNT = 38,
            [ProtoEnum(Name = "FRIEND_DELETE_MAX", Value = 39)] FRIEND_DELETE_MAX = 39,
            /// <summary>
            /// INVEN_MAX at 40 is the general inventory limit; the per-kind limits INVEN_MAX_HERO,
            /// INVEN_MAX_BLOODSTONE and INVEN_MAX_SOULWEAPON come much later at 248–250 and are
            /// separate values.
            /// </summary>
            [ProtoEnum(Name = "INVEN_MAX", Value = 40)] INVEN_MAX = 40,
            [ProtoEnum(Name = "GET_POAST_ITEM_ALL_ERROR", Value = 41)] GET_POAST_ITEM_ALL_ERROR = 41,
            [ProtoEnum(Name = "POST_TYPE_ITEM_ERROR", Value = 42)] POST_TYPE_ITEM_ERROR = 42,
            [ProtoEnum(Name = "FIND_FRIEND_FAIL", Value = 43)] FIND_FRIEND_FAIL = 43,
            /// <summary>
            /// The codes 44 and 45 are the two secret-dungeon outcomes, one for an ended dungeon
            /// and one for a bad id.
            /// </summary>
            [ProtoEnum(Name = "END_SECRET_DUNGEON", Value = 44)] END_SECRET_DUNGEON = 44,
            [ProtoEnum(Name = "SECRET_DUNGEON_ID_FAIL", Value = 45)] SECRET_DUNGEON_ID_FAIL = 45,
            [ProtoEnum(Name = "FRIEND_SUMMON_TIME_ERROR", Value = 46)] FRIEND_SUMMON_TIME_ERROR = 46,
            [ProtoEnum(Name = "LOW_LEVEL", Value = 47)] LOW_LEVEL = 47,
            [ProtoEnum(Name = "PVP_MATCH_NOT_USER", Value = 48)] PVP_MATCH_NOT_USER = 48,
            [ProtoEnum(Name = "REVENGE_FAIL", Value = 49)] REVENGE_FAIL = 49,
            [ProtoEnum(Name = "FRIEND_POINT_LACK", Value = 50)] FRIEND_POINT_LACK = 50,
            [ProtoEnum(Name = "MILEAGE_LACK", Value = 51)] MILEAGE_LACK = 51,
            [ProtoEnum(Name = "FREE_TIME_ERROR", Value = 52)] FREE_TIME_ERROR = 52,
            [ProtoEnum(Name = "INVALID_PREV_SKILL", Value = 53)] INVALID_PREV_SKILL = 53,
            /// <summary>
            /// Guild codes start at 54 and run with small breaks through 64; 78, 86, 87, 89 and the
            /// battle block at 200 add more guild cases outside this run.
            /// </summary>
            [ProtoEnum(Name = "EXIST_GUILD_NAME", Value = 54)] EXIST_GUILD_NAME = 54,
            [ProtoEnum(Name = "JOIN_GUILD_INVALID", Value = 55)] JOIN_GUILD_INVALID = 55,
            [ProtoEnum(Name = "INVALID_GUILD_INFO", Value = 56)] INVALID_GUILD_INFO = 56,
            [ProtoEnum(Name = "DUPLICATION_REWARD", Value = 57)] DUPLICATION_REWARD = 57,
            [ProtoEnum(Name = "QUEST_ACTION_LACK", Value = 58)] QUEST_ACTION_LACK = 58,
            [ProtoEnum(Name = "GUILD_MEMBER_MAX", Value = 59)] GUILD_MEMBER_MAX = 59,
            [ProtoEnum(Name = "GUILD_JOIN_MEMBER", Value = 60)] GUILD_JOIN_MEMBER = 60,
            [ProtoEnum(Name = "GUILD_CONTENTS_TIME_ERROR", Value = 61)] GUILD_CONTENTS_TIME_ERROR = 61,
            [ProtoEnum(Name = "GUILD_ATTEND_TIME_ERROR", Value = 62)] GUILD_ATTEND_TIME_ERROR = 62,
            [ProtoEnum(Name = "GUILD_GRADE_ERROR", Value = 63)] GUILD_GRADE_ERROR = 63,
            [ProtoEnum(Name = "GUILD_DROP_ERROR_CNT", Value = 64)] GUILD_DROP_ERROR_CNT = 64,
            /// <summary>
            /// The payment and coupon codes are 65–67; the client-only COUPON_INVALID_WGN at 113 is
            /// a separate number.
            /// </summary>
            [ProtoEnum(Name = "DUPLICATED_PAY_ID", Value = 65)] DUPLICATED_PAY_ID = 65,
            [ProtoEnum(Name = "INVALID_COUPON", Value = 66)] INVALID_COUPON = 66,
            [ProtoEnum(Name = "SAME_COUOPN_GROUP", Value = 67)] SAME_COUOPN_GROUP = 67,
            [ProtoEnum(Name = "HERO_SKILL_LEVEL_ERROR", Value = 68)] HERO_SKILL_LEVEL_ERROR = 68,
            [ProtoEnum(Name = "SKILL_SCROLL_LACK", Value = 69)] SKILL_SCROLL_LACK = 69,
            [ProtoEnum(Name = "TUTORIAL_ERROR", Value = 70)] TUTORIAL_ERROR = 70,
            [ProtoEnum(Name = "EXTEND_INVEN_MAX", Value = 71)] EXTEND_INVEN_MAX = 71,
            [ProtoEnum(Name = "STORY_STAR_LACK", Value = 72)] STORY_STAR_LACK = 72,
            [ProtoEnum(Name = "DUPLICATED_USER", Value = 73)] DUPLICATED_USER = 73,
            [ProtoEnum(Name = "BUY_PACKAGE_ITEM_TIME_ERROR", Value = 74)] BUY_PACKAGE_ITEM_TIME_ERROR = 74,
            [ProtoEnum(Name = "BUY_PACKAGE_ITEM_MAX", Value = 75)] BUY_PACKAGE_ITEM_MAX = 75,
            [ProtoEnum(Name = "BUY_PACKAGE_PREV_ERROR", Value = 76)] BUY_PACKAGE_PREV_ERROR = 76,
            [ProtoEnum(Name = "HONOR_POINT_LACK", Value = 77)] HONOR_POINT_LACK = 77,
            [ProtoEnum(Name = "DIFFERENT_GUILD", Value = 78)] DIFFERENT_GUILD = 78,
            [ProtoEnum(Name = "EVENT_ATTEND_NOT_OPEN", Value = 79)] EVENT_ATTEND_NOT_OPEN = 79,
            [ProtoEnum(Name = "PREVIOUS_INDEX_ERROR", Value = 80)] PREVIOUS_INDEX_ERROR = 80,
            [ProtoEnum(Name = "ACCESS_TIME_ERROR", Value = 81)] ACCESS_TIME_ERROR = 81,
            [ProtoEnum(Name = "RANK_CALC_TIME", Value = 82)] RANK_CALC_TIME = 82,
            /// <summary>
            /// The raid codes run contiguously from 83 to 88.
            /// </summary>
            [ProtoEnum(Name = "RAID_TEAM_ERROR", Value = 83)] RAID_TEAM_ERROR = 83,
            [ProtoEnum(Name = "RAID_TEAM_ADD_ERROR", Value = 84)] RAID_TEAM_ADD_ERROR = 84,
            [ProtoEnum(Name = "RAID_REWARD_ERROR", Value = 85)] RAID_REWARD_ERROR = 85,
            [ProtoEnum(Name = "RAID_GUILD_MEMBER", Value = 86)] RAID_GUILD_MEMBER = 86,
            [ProtoEnum(Name = "RAID_GUILD_HELPER_ERROR", Value = 87)] RAID_GUILD_HELPER_ERROR = 87,
            [ProtoEnum(Name = "RAID_TIME_OVER", Value = 88)] RAID_TIME_OVER = 88,
            [ProtoEnum(Name = "GUILD_COIN_LACK", Value = 89)] GUILD_COIN_LACK = 89,
            /// <summary>
            /// The chaos-battle codes 90–93 cover the user, an empty list, target info and refresh
            /// timing.
            /// </summary>
            [ProtoEnum(Name = "CHAOS_BATTLE_USER", Value = 90)] CHAOS_BATTLE_USER = 90,
            [ProtoEnum(Name = "CHAOS_BATTLE_LIST_EMPTY", Value = 91)] CHAOS_BATTLE_LIST_EMPTY = 91,
            [ProtoEnum(Name = "CHAOS_TARGET_INFO_ERROR", Value = 92)] CHAOS_TARGET_INFO_ERROR = 92,
            [ProtoEnum(Name = "CHAOS_REFRESH_TIME_ERROR", Value = 93)] CHAOS_REFRESH_TIME_ERROR = 93,
            [ProtoEnum(Name = "COMBINATION_COOL_TIME", Value = 94)] COMBINATION_COOL_TIME = 94,
            /// <summary>
            /// PMANG_API_ERROR at 95 closes the contiguous protocol block 0–95; the next protocol
            /// number is 200.
            /// </summary>
            [ProtoEnum(Name = "PMANG_API_ERROR", Value = 95)] PMANG_API_ERROR = 95,
            /// <summary>
            /// From 200 to 206 run the guild-battle and hot-deal codes; 140–199 hold no member at
            /// all.
            /// </summary>
            [ProtoEnum(Name = "INVALID_GUILD_BATTLE_POSITION", Value = 200)] INVALID_GUILD_BATTLE_POSITION = 200,
            [ProtoEnum(Name = "INVALID_GUILD_BATTLE_RANK", Value = 201)] INVALID_GUILD_BATTLE_RANK = 201,
            [ProtoEnum(Name = "INVALID_GUILD_BATTLE_TARGET_UID", Value = 202)] INVALID_GUILD_BATTLE_TARGET_UID = 202,
            [ProtoEnum(Name = "INVALID_GUILD_BATTLE_TEAM", Value = 203)] INVALID_GUILD_BATTLE_TEAM = 203,
            [ProtoEnum(Name = "GUILD_BATTLE_TARGET_COMBAT", Value = 204)] GUILD_BATTLE_TARGET_COMBAT = 204,
            [ProtoEnum(Name = "GUILD_BATTLE_TARGET_HP_ZERO", Value = 205)] GUILD_BATTLE_TARGET_HP_ZERO = 205,
            [ProtoEnum(Name = "SHOP_HOT_DEAL_DAY_ERROR", Value = 206)] SHOP_HOT_DEAL_DAY_ERROR = 206,
            /// <summary>
            /// The numbers jump from 206 to 220, leaving 207–219 without any member.
            /// </summary>
            [ProtoEnum(Name = "EVENT_COIN_LACK", Value = 220)] EVENT_COIN_LACK = 220,
            [ProtoEnum(Name = "REMODELING_INVALID", Value = 221)] REMODELING_INVALID = 221,
            [ProtoEnum(Name = "HALL_OF_FAME_INVALID", Value = 222)] HALL_OF_FAME_INVALID = 222,
            [ProtoEnum(Name = "INVALID_ADVENTURE", Value = 223)] INVALID_ADVENTURE = 223,
            [ProtoEnum(Name = "SAME_CHARACTER_GROUP", Value = 224)] SAME_CHARACTER_GROUP = 224,
            [ProtoEnum(Name = "INVALID_ADVENTURE_CHARACTER_MIN", Value = 225)] INVALID_ADVENTURE_CHARACTER_MIN = 225,
            [ProtoEnum(Name = "INVALID_ADVENTURE_CHARACTER_MAX", Value = 226)] INVALID_ADVENTURE_CHARACTER_MAX = 226,
            [ProtoEnum(Name = "CHARACTER_ALREADY_ADVENTURE", Value = 227)] CHARACTER_ALREADY_ADVENTURE = 227,
            [ProtoEnum(Name = "INVALID_ADVENTURE_CHARACTER", Value = 228)] INVALID_ADVENTURE_CHARACTER = 228,
            /// <summary>
            /// The power-warfare codes are spread over 229, 233–242 and 252, with soul-weapon and
            /// character codes placed between them.
            /// </summary>
            [ProtoEnum(Name = "NO_POWER_WARFARE", Value = 229)] NO_POWER_WARFARE = 229,
            [ProtoEnum(Name = "EQUIP_ITEM_INVALID", Value = 230)] EQUIP_ITEM_INVALID = 230,
            [ProtoEnum(Name = "SOUL_WEAPON_ITEM_INVALID", Value = 231)] SOUL_WEAPON_ITEM_INVALID = 231,
            [ProtoEnum(Name = "SOUL_WEAPON_SLOT_TYPE_ERROR", Value = 232)] SOUL_WEAPON_SLOT_TYPE_ERROR = 232,
            [ProtoEnum(Name = "INVALID_POWER_WARFARE_UID", Value = 233)] INVALID_POWER_WARFARE_UID = 233,
            [ProtoEnum(Name = "INVALID_POWER_WARFARE_CHOICE_TIME", Value = 234)] INVALID_POWER_WARFARE_CHOICE_TIME = 234,
            [ProtoEnum(Name = "INVALID_CHANGE_POWER_WARFARE_UID", Value = 235)] INVALID_CHANGE_POWER_WARFARE_UID = 235,
            [ProtoEnum(Name = "INVALID_POWER_WARFARE_TIME", Value = 236)] INVALID_POWER_WARFARE_TIME = 236,
            [ProtoEnum(Name = "INVALID_POWER_WARFARE_ZONE_NUMBER", Value = 237)] INVALID_POWER_WARFARE_ZONE_NUMBER = 237,
            [ProtoEnum(Name = "INVALID_POWER_WARFARE_USER_ZONE_DATA", Value = 238)] INVALID_POWER_WARFARE_USER_ZONE_DATA = 238,
            [ProtoEnum(Name = "INVALID_POWER_WARFARE_ZONE_DATA", Value = 239)] INVALID_POWER_WARFARE_ZONE_DATA = 239,
            [ProtoEnum(Name = "INVALID_USER_POWER_WARFARE_DATA", Value = 240)] INVALID_USER_POWER_WARFARE_DATA = 240,
            [ProtoEnum(Name = "INVALID_POWER_WARFARE_DATA", Value = 241)] INVALID_POWER_WARFARE_DATA = 241,
            [ProtoEnum(Name = "POWER_WARFARE_TRUCE_TIME", Value = 242)] POWER_WARFARE_TRUCE_TIME = 242,
            /// <summary>
            /// EMPTY_SOUL_WEAPON_ITEM (243) is a separate value from EMPTY_EQUIP_ITEM (34), so a
            /// check for one does not match the other.
            /// </summary>
            [ProtoEnum(Name = "EMPTY_SOUL_WEAPON_ITEM", Value = 243)] EMPTY_SOUL_WEAPON_ITEM = 243,
            [ProtoEnum(Name = "SOUL_WEAPON_GRADE_NOT_CORRECT", Value = 244)] SOUL_WEAPON_GRADE_NOT_CORRECT = 244,
            [ProtoEnum(Name = "CHARACTER_INVALID", Value = 245)] CHARACTER_INVALID = 245,
            [ProtoEnum(Name = "SOUL_FRAGMENT_LACK", Value = 246)] SOUL_FRAGMENT_LACK = 246,
            [ProtoEnum(Name = "MAX_ENCHANT_NOT", Value = 247)] MAX_ENCHANT_NOT = 247,
            [ProtoEnum(Name = "INVEN_MAX_HERO", Value = 248)] INVEN_MAX_HERO = 248,
            [ProtoEnum(Name = "INVEN_MAX_BLOODSTONE", Value = 249)] INVEN_MAX_BLOODSTONE = 249,
            [ProtoEnum(Name = "INVEN_MAX_SOULWEAPON", Value = 250)] INVEN_MAX_SOULWEAPON = 250,
            [ProtoEnum(Name = "GUILD_JOIN_WARFARE_ERROR", Value = 251)] GUILD_JOIN_WARFARE_ERROR = 251,
            /// <summary>
            /// At 252 this is the highest number in the enum; a new protocol value given any number
            /// from 96 to 139 would share it with a client name below.
            /// </summary>
            [ProtoEnum(Name = "POWER_WARFARE_SEASON_NOT_FOUND", Value = 252)] POWER_WARFARE_SEASON_NOT_FOUND = 252,
            // Client names that no code of the protocol matches: numbers from the unused range, so that no code
            // the server sends reads as one of them.
            NAME_NOT_VALID = 96, WAVE_DUNGEON_FULL_CLEAR = 97, MAX_TOWER_TIER = 98, INVALID_SERVER = 99,
            /// <summary>
            /// The client names fill 96–139 in order, four per line, so (Result)96 is
            /// NAME_NOT_VALID and (Result)139 is FRIEND_ALREADY_FRIEND.
            /// </summary>
            HTTP_PROTOCOL_HACK_USER = 100, PVP_ALREADY_END = 101, AWLA_TEAM_REGISTER_DISABLE = 102, FAILED_FRIEND_POSSIBLE_USE_COUNT_CLEAR_ZERO = 103,
            /// <summary>
            /// SUCCESS_SKIP_BY_ALREADY_CLEAR at 107 is not SUCCESS, so a test written as result ==
            /// Result.SUCCESS treats it as a failure.
            /// </summary>
            FAILED_RIGHTNOW_USING_EVENT = 104, FAILED_SUB_EVENT_BLOCK = 105, FAILED_EVENT_TERM = 106, SUCCESS_SKIP_BY_ALREADY_CLEAR = 107,
            ERROR_END_MAXMIUM_ROUND = 108, ERROR_MISMATCH_TURN_NEED_SP = 109, ERROR_TRICKY_SP_DEVIATION = 110, FAILED_BLOCKED_BATTLE_ARENA_GROUP = 111,
            /// <summary>
            /// DATA_NOT_FOUND at 112 is separate from the protocol's USER_NOT_FOUND at 4 and from
            /// NOT_FOUND_GUILD_RAID at 132.
            /// </summary>
            DATA_NOT_FOUND = 112, COUPON_INVALID_WGN = 113, HOT_DEAL_GOSDS_NOT_ENOUGH = 114, EVENT_MILELAGE_BUY_MAX = 115,
            REQUEST_GUILD_SEARCH_RESULT = 116, FAIL_STAMINA_BATTLE_FINISHED = 117, FAIL_STAMINA_BATTLE_NOT_OPEN = 118, MISMATCH_CCU_MINIMUM_PRESENT = 119,
            /// <summary>
            /// The codes 120–122 name general conflicts (in use, time over, different data) and are
            /// not tied to one feature.
            /// </summary>
            ALREADY_IN_USE = 120, LIMIT_TIME_OVER = 121, DIFFERENT_DATA_EXIST = 122, CHARACTER_IN_ITEM = 123,
            CHARACTER_LEGACY_ITEM_ALREADY_USED = 124, GUILD_ACCOUNT_LIMIT = 125, SECRET_PARTY_ALREADY_USED = 126, NOT_ENOUGH_TEAM_COST = 127,
            /// <summary>
            /// The two DB_ names at 129 and 130 sit beside the stage and guild-war codes and are
            /// ordinary members like the rest.
            /// </summary>
            STAGE_INVALID = 128, DB_BEFORE_REBIRTH_HERO = 129, DB_IMPROVE_HERO = 130, GUILD_WAR_MEMBER_COMBAT_MY_WAITER_DIE = 131,
            /// <summary>
            /// guildLoginFailOnMember and cantAcceptGuildList are camelCase, unlike every other
            /// member, so a case-sensitive Enum.Parse must use exactly this spelling.
            /// </summary>
            NOT_FOUND_GUILD_RAID = 132, guildLoginFailOnMember = 133, cantAcceptGuildList = 134, ERR_NOT_MASTER_GUILD_OUT = 135,
            /// <summary>
            /// FRIEND_ALREADY_FRIEND at 139 is the last new number; the two entries after it reuse
            /// existing values instead of adding new ones.
            /// </summary>
            FAIL_SAME_HERO_ALREADY_IN_LIST = 136, FAIL_HERO_WAKE_ALREADY_EQUIP = 137, FAIL_NOT_ENOUGH_WAKE_LIMIT = 138, FRIEND_ALREADY_FRIEND = 139,
            /// <summary>
            /// These aliases reuse 135 and 139, so FAIL_GUILDMEMBER_IN_DUNGEON ==
            /// ERR_NOT_MASTER_GUILD_OUT and FRIEND_OPPENENT_MAX_COUNT == FRIEND_ALREADY_FRIEND. A
            /// switch may not list both names of a pair as cases, and ToString on 135 or 139
            /// returns one of the two names without any promise of which.
            /// </summary>
            FAIL_GUILDMEMBER_IN_DUNGEON = ERR_NOT_MASTER_GUILD_OUT, FRIEND_OPPENENT_MAX_COUNT = FRIEND_ALREADY_FRIEND,
        }
    
    }
}
