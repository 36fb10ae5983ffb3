// Enums of the protocol. Wire numbers follow the switches of noblesse_serializer where it has them;
// a second name for the same number (another part of the code spells it so) is an alias member.
namespace noblesse
{
	[global::ProtoBuf.ProtoContract(Name=@"Define")]
	public partial class Define : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Each wire number has one member with a ProtoEnum attribute, and the other names are
		/// plain aliases of it. Names of one number always compare equal. Enum.ToString or
		/// Enum.GetName on such a value may return any of its names, not necessarily the attributed
		/// one, so only the integer reliably keeps the meaning when logged or stored.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name=@"AccountType")]
		public enum AccountType
		{
			/// <summary>
			/// NONE is 0, the default of the type, so an AccountType field that was never assigned
			/// reads as NONE.
			/// </summary>
			[global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=0)] NONE = 0,
			[global::ProtoBuf.ProtoEnum(Name=@"GUEST", Value=1)] GUEST = 1,
			[global::ProtoBuf.ProtoEnum(Name=@"FACEBOOK", Value=2)] FACEBOOK = 2,
			[global::ProtoBuf.ProtoEnum(Name=@"GOOGLE", Value=3)] GOOGLE = 3,
			[global::ProtoBuf.ProtoEnum(Name=@"RENLAREN", Value=4)] RENLAREN = 4,
			ACCOUNT_TYPE_NONE = NONE,
			ACCOUNT_TYPE_PPLUS = GUEST,
			Guest = GUEST,
			/// <summary>
			/// GUEST (1) has four names, device and ACCOUNT_TYPE_PPLUS among them. A switch may use
			/// only one of them, because two case labels with equal values do not compile.
			/// </summary>
			device = GUEST,
			ACCOUNT_TYPE_FACEBOOK = FACEBOOK,
			Facebook = FACEBOOK,
			ACCOUNT_TYPE_GOOGLE = GOOGLE,
			Google = GOOGLE,
			ACCOUNT_TYPE_RENLAREN = RENLAREN,
			Renlaren = RENLAREN
		}

		[global::ProtoBuf.ProtoContract(Name=@"AttendType")]
		public enum AttendType
		{
			[global::ProtoBuf.ProtoEnum(Name=@"Common", Value=0)] Common = 0,
			[global::ProtoBuf.ProtoEnum(Name=@"Tab", Value=1)] Tab = 1,
			[global::ProtoBuf.ProtoEnum(Name=@"Event", Value=2)] Event = 2,
			EveryDay = Common,
			Count = Tab,
			EVENT = Event
		}

		/// <summary>
		/// No member is 0, so default(DungeonMode) has no name and Enum.IsDefined rejects it. The
		/// wire numbers also skip 9, 12 to 14, and 16.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name=@"DungeonMode")]
		public enum DungeonMode
		{
			[global::ProtoBuf.ProtoEnum(Name=@"STORY", Value=1)] STORY = 1,
			[global::ProtoBuf.ProtoEnum(Name=@"DAILY", Value=2)] DAILY = 2,
			[global::ProtoBuf.ProtoEnum(Name=@"TOWER", Value=3)] TOWER = 3,
			[global::ProtoBuf.ProtoEnum(Name=@"WAVE", Value=4)] WAVE = 4,
			[global::ProtoBuf.ProtoEnum(Name=@"PVP", Value=5)] PVP = 5,
			[global::ProtoBuf.ProtoEnum(Name=@"SECRET", Value=6)] SECRET = 6,
			[global::ProtoBuf.ProtoEnum(Name=@"CHAOS", Value=7)] CHAOS = 7,
			[global::ProtoBuf.ProtoEnum(Name=@"GUILD_RAID", Value=8)] GUILD_RAID = 8,
			[global::ProtoBuf.ProtoEnum(Name=@"GUILD_PVP_MATCH", Value=10)] GUILD_PVP_MATCH = 10,
			[global::ProtoBuf.ProtoEnum(Name=@"WARFARE", Value=11)] WARFARE = 11,
			/// <summary>
			/// INTIMACY_RAID (15) and ARENA (17) have no alias, so code that reaches modes only
			/// through the client's names cannot name either of them.
			/// </summary>
			[global::ProtoBuf.ProtoEnum(Name=@"INTIMACY_RAID", Value=15)] INTIMACY_RAID = 15,
			[global::ProtoBuf.ProtoEnum(Name=@"ARENA", Value=17)] ARENA = 17,
			// The client's names for the ten modes it runs (WorldData picks the dungeon manager by the
			// E_DUNGEON_MODE_ names): one mode where the client treats them as one (a friend battle runs
			// as PVP, the fierce battle on chaos stamina, Room and Infinity hold tower floors, Basic and
			// Challenge story stages).
			Story = STORY, E_DUNGEON_MODE_STORY = STORY, Normal = STORY, Challenge = STORY, Basic = STORY,
			DAY_DUNGEON = DAILY, Daily = DAILY, E_DUNGEON_MODE_DAILY = DAILY,
			Tower = TOWER, E_DUNGEON_MODE_TOWER = TOWER, CLEANDUNGEON = TOWER, Infinity = TOWER, Room = TOWER,
			Wave = WAVE, E_DUNGEON_MODE_WAVE = WAVE, WAVEDUNGEON = WAVE, Twilight = WAVE,
			Pvp = PVP, PvP = PVP, E_DUNGEON_MODE_PVP = PVP, PVP_MATCH = PVP, FRIEND_BATTLE = PVP, FRIEND = PVP,
			SecretDungeon = SECRET, Secret = SECRET, SECRETDUNGEON = SECRET, E_DUNGEON_MODE_SECRET = SECRET,
			/// <summary>
			/// Seven names share 7, including AutoBattle and EVENT. (DungeonMode)7 ==
			/// DungeonMode.EVENT is true, so a test for EVENT also matches every chaos play.
			/// </summary>
			ChaosBattle = CHAOS, Chaos = CHAOS, CHAOSFIELD = CHAOS, FIERCE_BATTLE = CHAOS, E_DUNGEON_MODE_GUILD_CHAOS = CHAOS, AutoBattle = CHAOS, EVENT = CHAOS,
			GUILDRAID = GUILD_RAID, Raid = GUILD_RAID, RAID = GUILD_RAID, E_DUNGEON_MODE_GUILD_RAID = GUILD_RAID,
			/// <summary>
			/// GUILD_PVP_MATCH is 10 and PVP is 5, so Garmun never compares equal to FRIEND_BATTLE
			/// or PvP, even though several of these names mention PVP.
			/// </summary>
			PVP_GUILD = GUILD_PVP_MATCH, GUILD_WAR = GUILD_PVP_MATCH, GuildBattle = GUILD_PVP_MATCH, POP_GUILD_PVP = GUILD_PVP_MATCH, Garmun = GUILD_PVP_MATCH, E_DUNGEON_MODE_GARMUN_PVP = GUILD_PVP_MATCH,
			PowerWarfare = WARFARE, POWERWARFARE = WARFARE, E_DUNGEON_MODE_POWER_WARFARE = WARFARE,
			// Modes the client names but never runs: each its own number, never on the wire.
			DayWar = 22, TowerTrial = 23, RevengePvP = 24, QuestDungeon = 25, ExpDungeon = 26, HuntingEvent = 27, InfinityDungeon = 28,
			/// <summary>
			/// The client-only values run from 22 to 37, above ARENA (17), and 18 to 21 stay
			/// unnamed. A wire mode added at 18 to 21 would not collide with them.
			/// </summary>
			LevelUp = 29, Speed = 30, FRIENDLY = 31, CUSTOM = 32, GUILD_MISSION = 33, HERO_DUNGEON = 34, TUTORIAL_DESTROY = 35, SINGLE = 36, MULTY = 37
		}

		/// <summary>
		/// With no members, every value, 0 included, has no name. Any int casts to it without
		/// error, and ToString yields the bare number.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name=@"EventQuestType")]
		public enum EventQuestType
		{
		}

		/// <summary>
		/// request is 0, so FRIEND_REQUEST and an unassigned FriendCommand field hold the same
		/// value and cannot be told apart.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name=@"FriendCommand")]
		public enum FriendCommand
		{
			[global::ProtoBuf.ProtoEnum(Name=@"request", Value=0)] request = 0,
			[global::ProtoBuf.ProtoEnum(Name=@"accept", Value=1)] accept = 1,
			[global::ProtoBuf.ProtoEnum(Name=@"reject", Value=2)] reject = 2,
			[global::ProtoBuf.ProtoEnum(Name=@"request_del", Value=3)] request_del = 3,
			[global::ProtoBuf.ProtoEnum(Name=@"cancel_request", Value=4)] cancel_request = 4,
			FRIEND_REQUEST = request
		}

		/// <summary>
		/// 0 carries four names (NormalList, my_list, FriendList, GetFriendAll), and recommend is
		/// FoF (3) rather than a list type of its own.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name=@"GetFriendType")]
		public enum GetFriendType
		{
			[global::ProtoBuf.ProtoEnum(Name=@"NormalList", Value=0)] NormalList = 0,
			[global::ProtoBuf.ProtoEnum(Name=@"PureList", Value=1)] PureList = 1,
			[global::ProtoBuf.ProtoEnum(Name=@"BlackList", Value=2)] BlackList = 2,
			[global::ProtoBuf.ProtoEnum(Name=@"FoF", Value=3)] FoF = 3,
			my_list = NormalList,
			FriendList = NormalList,
			GetFriendAll = NormalList,
			recommend = FoF
		}

		[global::ProtoBuf.ProtoContract(Name=@"GetPostType")]
		public enum GetPostType
		{
			[global::ProtoBuf.ProtoEnum(Name=@"REGULAR", Value=0)] REGULAR = 0,
			[global::ProtoBuf.ProtoEnum(Name=@"SOCIAL_POINT", Value=1)] SOCIAL_POINT = 1,
			[global::ProtoBuf.ProtoEnum(Name=@"ACTIVE_POINT", Value=2)] ACTIVE_POINT = 2,
			[global::ProtoBuf.ProtoEnum(Name=@"GOODS_POINT", Value=3)] GOODS_POINT = 3
		}

		/// <summary>
		/// Empty like EventQuestType, so Enum.IsDefined is false for every value.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name=@"GuildBattleCombatResult")]
		public enum GuildBattleCombatResult
		{
		}

		[global::ProtoBuf.ProtoContract(Name=@"GuildGrade")]
		public enum GuildGrade
		{
		}

		[global::ProtoBuf.ProtoContract(Name=@"GuildNewsType")]
		public enum GuildNewsType
		{
		}

		/// <summary>
		/// Numbers start at 1, so a field left at 0 matches none of the five kinds.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name=@"HallOfFameType")]
		public enum HallOfFameType
		{
			[global::ProtoBuf.ProtoEnum(Name=@"HALL_RATE", Value=1)] HALL_RATE = 1,
			[global::ProtoBuf.ProtoEnum(Name=@"HALL_KILL", Value=2)] HALL_KILL = 2,
			[global::ProtoBuf.ProtoEnum(Name=@"HALL_DAMAGE", Value=3)] HALL_DAMAGE = 3,
			[global::ProtoBuf.ProtoEnum(Name=@"HALL_PVP", Value=4)] HALL_PVP = 4,
			[global::ProtoBuf.ProtoEnum(Name=@"HALL_GUILD", Value=5)] HALL_GUILD = 5
		}

		/// <summary>
		/// Two alias sets share the numbers 1 to 8. For example, Wash_Fix_1_2_3 and
		/// BLOODSTONE_VALUE_BY_EQUIPED are both 4, so the value alone cannot show which set a
		/// caller used, and a switch cannot list names from both sets for the same number.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name=@"OptionChangeType")]
		public enum OptionChangeType
		{
			[global::ProtoBuf.ProtoEnum(Name=@"None", Value=0)] None = 0,
			[global::ProtoBuf.ProtoEnum(Name=@"first", Value=1)] first = 1,
			[global::ProtoBuf.ProtoEnum(Name=@"second", Value=2)] second = 2,
			[global::ProtoBuf.ProtoEnum(Name=@"third", Value=3)] third = 3,
			[global::ProtoBuf.ProtoEnum(Name=@"forth", Value=4)] forth = 4,
			[global::ProtoBuf.ProtoEnum(Name=@"fifth", Value=5)] fifth = 5,
			[global::ProtoBuf.ProtoEnum(Name=@"sixth", Value=6)] sixth = 6,
			[global::ProtoBuf.ProtoEnum(Name=@"seventh", Value=7)] seventh = 7,
			[global::ProtoBuf.ProtoEnum(Name=@"eighth", Value=8)] eighth = 8,
			Wash_Normal = first,
			Wash_Fix_1 = second,
			Wash_Fix_1_2 = third,
			Wash_Fix_1_2_3 = forth,
			Change_EquipCore = fifth,
			Change_GemCore = sixth,
			Wish_Attack_Power = seventh,
			Wish_HP_Rate = eighth,
			BLOODSTONE_TITLE = first,
			BLOODSTONE_TITLE_BY_EQUIPED = second,
			BLOODSTONE_VALUE = third,
			BLOODSTONE_VALUE_BY_EQUIPED = forth,
			BLOODSTONE_HIDDEN_TITLE = fifth,
			BLOODSTONE_HIDDEN_TITLE_BY_EQUIPED = sixth,
			BLOODSTONE_HIDDEN_VALUE = seventh,
			BLOODSTONE_HIDDEN_VALUE_BY_EQUIPED = eighth
		}

		/// <summary>
		/// Werewolf, Lycan and PT_SAGE all resolve to 2, the member whose protobuf name is
		/// WEREWOLF.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name=@"PowerWarfareType")]
		public enum PowerWarfareType
		{
			[global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=0)] NONE = 0,
			[global::ProtoBuf.ProtoEnum(Name=@"NOBLESS", Value=1)] NOBLESS = 1,
			[global::ProtoBuf.ProtoEnum(Name=@"WEREWOLF", Value=2)] WEREWOLF = 2,
			[global::ProtoBuf.ProtoEnum(Name=@"UNION", Value=3)] UNION = 3,
			None = NONE,
			PT_NONE = NONE,
			Noblesse = NOBLESS,
			PT_NOBLESSE = NOBLESS,
			Werewolf = WEREWOLF,
			Lycan = WEREWOLF,
			PT_SAGE = WEREWOLF,
			Union = UNION,
			PT_UNION = UNION
		}

		/// <summary>
		/// TOTAL and PLT_MYRANK give 1, and DEFENSE and PLT_LAST_RESULT give 2. FRIEND here is 3
		/// and unrelated to DungeonMode.FRIEND (5); the two are different enum types, so comparing
		/// them needs a cast.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name=@"PvpListType")]
		public enum PvpListType
		{
			[global::ProtoBuf.ProtoEnum(Name=@"PVP_A", Value=1)] PVP_A = 1,
			[global::ProtoBuf.ProtoEnum(Name=@"PVP_B", Value=2)] PVP_B = 2,
			[global::ProtoBuf.ProtoEnum(Name=@"FRIEND", Value=3)] FRIEND = 3,
			TOTAL = PVP_A,
			PLT_MYRANK = PVP_A,
			DEFENSE = PVP_B,
			PLT_LAST_RESULT = PVP_B
		}

		/// <summary>
		/// The action names reuse the team numbers. TEAM_SETTING_TYPE_DELETE_HERO equals STORY (1)
		/// and SET_GARMUN_SOLO_LEADER equals PVP (2), so the integer alone carries both readings.
		/// ARENA_OFFENCE (4) has no action alias.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name=@"TeamSettingType")]
		public enum TeamSettingType
		{
			[global::ProtoBuf.ProtoEnum(Name=@"DUNGEON", Value=0)] DUNGEON = 0,
			[global::ProtoBuf.ProtoEnum(Name=@"STORY", Value=1)] STORY = 1,
			[global::ProtoBuf.ProtoEnum(Name=@"PVP", Value=2)] PVP = 2,
			[global::ProtoBuf.ProtoEnum(Name=@"WORLD_BOSS", Value=3)] WORLD_BOSS = 3,
			[global::ProtoBuf.ProtoEnum(Name=@"ARENA_OFFENCE", Value=4)] ARENA_OFFENCE = 4,
			TeamSetting_PartyAdd = DUNGEON,
			TEAM_SETTING_TYPE_ADD_HERO = DUNGEON,
			SET_GARMUN_SOLO_DECK = DUNGEON,
			TeamSetting_PartyDel = STORY,
			TEAM_SETTING_TYPE_DELETE_HERO = STORY,
			DEL_GARMUN_SOLO_DECK = STORY,
			TeamSetting_PartyLeader = PVP,
			TEAM_SETTING_TYPE_CHANGE_LEADER = PVP,
			SET_GARMUN_SOLO_LEADER = PVP,
			leader = PVP,
			TeamSetting_PartySwitching = WORLD_BOSS
		}

		/// <summary>
		/// Three members starting at 1; 0 has no name.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name=@"EventType")]
		public enum EventType
		{
			[global::ProtoBuf.ProtoEnum(Name=@"GUIDE", Value=1)] GUIDE = 1,
			[global::ProtoBuf.ProtoEnum(Name=@"ACHIEVE", Value=2)] ACHIEVE = 2,
			[global::ProtoBuf.ProtoEnum(Name=@"DAILY", Value=3)] DAILY = 3
		}

		[global::ProtoBuf.ProtoContract(Name=@"InventoryType")]
		public enum InventoryType
		{
			/// <summary>
			/// INVEN_HERO (1) is the only member, and no other value is defined for the type.
			/// </summary>
			[global::ProtoBuf.ProtoEnum(Name=@"INVEN_HERO", Value=1)] INVEN_HERO = 1
		}

		/// <summary>
		/// This is the backing store protobuf-net uses for fields the contract does not declare. It
		/// stays null until requested with createIfMissing set to true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// As an explicit interface implementation, it is callable only through an IExtensible
		/// reference. The field is passed by ref so the helper can store a newly created extension
		/// in it and return the same object on later calls.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
