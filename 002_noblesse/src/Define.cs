// Enums of the protocol. Wire numbers follow the switches of noblesse_serializer where it has them;
// a second name for the same number (another part of the code spells it so) is an alias member.
namespace noblesse
{
	[global::ProtoBuf.ProtoContract(Name=@"Define")]
	public partial class Define : global::ProtoBuf.IExtensible
	{
		[global::ProtoBuf.ProtoContract(Name=@"AccountType")]
		public enum AccountType
		{
			[global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=0)] NONE = 0,
			[global::ProtoBuf.ProtoEnum(Name=@"GUEST", Value=1)] GUEST = 1,
			[global::ProtoBuf.ProtoEnum(Name=@"FACEBOOK", Value=2)] FACEBOOK = 2,
			[global::ProtoBuf.ProtoEnum(Name=@"GOOGLE", Value=3)] GOOGLE = 3,
			[global::ProtoBuf.ProtoEnum(Name=@"RENLAREN", Value=4)] RENLAREN = 4,
			ACCOUNT_TYPE_NONE = NONE,
			ACCOUNT_TYPE_PPLUS = GUEST,
			Guest = GUEST,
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
			[global::ProtoBuf.ProtoEnum(Name=@"FIERCE_BATTLE", Value=9)] FIERCE_BATTLE = 9,
			[global::ProtoBuf.ProtoEnum(Name=@"GUILD_PVP_MATCH", Value=10)] GUILD_PVP_MATCH = 10,
			[global::ProtoBuf.ProtoEnum(Name=@"WARFARE", Value=11)] WARFARE = 11,
			[global::ProtoBuf.ProtoEnum(Name=@"PVP_MATCH", Value=12)] PVP_MATCH = 12,
			[global::ProtoBuf.ProtoEnum(Name=@"PVP_GUILD", Value=13)] PVP_GUILD = 13,
			[global::ProtoBuf.ProtoEnum(Name=@"FRIEND_BATTLE", Value=14)] FRIEND_BATTLE = 14,
			[global::ProtoBuf.ProtoEnum(Name=@"INTIMACY_RAID", Value=15)] INTIMACY_RAID = 15,
			[global::ProtoBuf.ProtoEnum(Name=@"GUILD_WAR", Value=16)] GUILD_WAR = 16,
			[global::ProtoBuf.ProtoEnum(Name=@"ARENA", Value=17)] ARENA = 17,
			[global::ProtoBuf.ProtoEnum(Name=@"Room", Value=18)] Room = 18,
			[global::ProtoBuf.ProtoEnum(Name=@"Basic", Value=19)] Basic = 19,
			[global::ProtoBuf.ProtoEnum(Name=@"RAID", Value=20)] RAID = 20,
			[global::ProtoBuf.ProtoEnum(Name=@"EVENT", Value=21)] EVENT = 21,
			Story = STORY,
			DAY_DUNGEON = DAILY,
			Daily = DAILY,
			Wave = WAVE,
			Pvp = PVP,
			PvP = PVP,
			SecretDungeon = SECRET,
			Secret = SECRET,
			SECRETDUNGEON = SECRET,
			ChaosBattle = CHAOS,
			PowerWarfare = WARFARE
		}

		[global::ProtoBuf.ProtoContract(Name=@"EventQuestType")]
		public enum EventQuestType
		{
		}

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

		[global::ProtoBuf.ProtoContract(Name=@"HallOfFameType")]
		public enum HallOfFameType
		{
			[global::ProtoBuf.ProtoEnum(Name=@"HALL_RATE", Value=1)] HALL_RATE = 1,
			[global::ProtoBuf.ProtoEnum(Name=@"HALL_KILL", Value=2)] HALL_KILL = 2,
			[global::ProtoBuf.ProtoEnum(Name=@"HALL_DAMAGE", Value=3)] HALL_DAMAGE = 3,
			[global::ProtoBuf.ProtoEnum(Name=@"HALL_PVP", Value=4)] HALL_PVP = 4,
			[global::ProtoBuf.ProtoEnum(Name=@"HALL_GUILD", Value=5)] HALL_GUILD = 5
		}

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
			[global::ProtoBuf.ProtoEnum(Name=@"INVEN_HERO", Value=1)] INVEN_HERO = 1
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
