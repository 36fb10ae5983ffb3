using System.ComponentModel;
using ProtoBuf;

namespace noblesse
{
    [global::ProtoBuf.ProtoContractAttribute(Name = "Response")]
    public partial class Response : IExtensible
    {
			
        /// <summary>
        /// The command is echoed back so the receiver can tell which request this reply answers.
        /// Its values come from the nested enum on Request, so both sides must keep that enum's
        /// numbering in step.
        /// </summary>
        private Request.Command _command;
        /// <summary>
        /// IsRequired = true makes protobuf-net always write this field, even when it holds the
        /// enum's default value. On reading, a message without tag 1 is rejected rather than filled
        /// with a default.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = "command", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Request.Command command
        {
            get { return this._command; }
            set { this._command = value; }
        }

        /// <summary>
        /// The serial is paired with command to match a reply to one particular request when
        /// several of the same command are in flight.
        /// </summary>
        private int _serial;
        /// <summary>
        /// TwosComplement writes a plain varint. Values from 0 to 127 take one byte, while any
        /// negative value takes the full ten bytes, because the sign bits are kept rather than
        /// zig-zagged.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = "serial", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int serial
        {
            get { return this._serial; }
            set { this._serial = value; }
        }

        /// <summary>
        /// The result is the outcome code for the whole reply. The payload members below are
        /// meaningful only as far as the result allows.
        /// </summary>
        private Response.Result _result;
        /// <summary>
        /// This is required like command and serial, so a reply must always carry all three of tags
        /// 1, 2 and 3.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name = "result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Response.Result result
        {
            get { return this._result; }
            set { this._result = value; }
        }

        /// <summary>
        /// Every payload member from here on is optional and defaults to null. A null member is
        /// simply not written, so a reply usually carries just the one payload that belongs to its
        /// command.
        /// </summary>
        private Response.LoginUser _login_user = null;
        /// <summary>
        /// Tags this large cost more on the wire than tags 1 to 15. The key is (tag &lt;&lt; 3) |
        /// wire type, so 11000003 &lt;&lt; 3 | 2 = 88000026, which needs a four-byte varint,
        /// against one byte for tag 1. The largest legal tag is 536870911, so these numbers stay
        /// inside the allowed range.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(11000003, IsRequired = false, Name = "login_user", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.LoginUser))]
        public Response.LoginUser login_user
        {
            get { return this._login_user; }
            set { this._login_user = value; }
        }

        /// <summary>
        /// The user-info, inventory and hero-data payloads share the 11000xxx block with login.
        /// Keep new numbers in a block clear of those already taken.
        /// </summary>
        private Response.GetUserInfo _get_user_info = null;
        [global::ProtoBuf.ProtoMemberAttribute(11000101, IsRequired = false, Name = "get_user_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.GetUserInfo))]
        public Response.GetUserInfo get_user_info
        {
            get { return this._get_user_info; }
            set { this._get_user_info = value; }
        }

        private Response.GetInventory _get_inventory = null;
        [global::ProtoBuf.ProtoMemberAttribute(11000102, IsRequired = false, Name = "get_inventory", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.GetInventory))]
        public Response.GetInventory get_inventory
        {
            get { return this._get_inventory; }
            set { this._get_inventory = value; }
        }

        /// <summary>
        /// The hero, bloodstone and soul-weapon data members are independent. A reply may fill
        /// several of them at once, because nothing here enforces a single payload.
        /// </summary>
        private Response.DataHero _data_hero = null;
        [global::ProtoBuf.ProtoMemberAttribute(11000105, IsRequired = false, Name = "data_hero", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.DataHero))]
        public Response.DataHero data_hero
        {
            get { return this._data_hero; }
            set { this._data_hero = value; }
        }

        private Response.DataBloodstone _data_bloodstone = null;
        [global::ProtoBuf.ProtoMemberAttribute(11000106, IsRequired = false, Name = "data_bloodstone", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.DataBloodstone))]
        public Response.DataBloodstone data_bloodstone
        {
            get { return this._data_bloodstone; }
            set { this._data_bloodstone = value; }
        }

        private Response.DataSoulweapon _data_soulweapon = null;
        [global::ProtoBuf.ProtoMemberAttribute(11000107, IsRequired = false, Name = "data_soulweapon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.DataSoulweapon))]
        public Response.DataSoulweapon data_soulweapon
        {
            get { return this._data_soulweapon; }
            set { this._data_soulweapon = value; }
        }

        private Response.GetTeamList _get_team_list = null;
        [global::ProtoBuf.ProtoMemberAttribute(11000103, IsRequired = false, Name = "get_team_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.GetTeamList))]
        public Response.GetTeamList get_team_list
        {
            get { return this._get_team_list; }
            set { this._get_team_list = value; }
        }

        /// <summary>
        /// Team, hero-growth and equipment operations use the 1301xxxx and 1303xxxx ranges. The
        /// number alone decides which member a reader fills.
        /// </summary>
        private Response.TeamSetting _team_setting = null;
        [global::ProtoBuf.ProtoMemberAttribute(13010008, IsRequired = false, Name = "team_setting", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.TeamSetting))]
        public Response.TeamSetting team_setting
        {
            get { return this._team_setting; }
            set { this._team_setting = value; }
        }

        /// <summary>
        /// Story-stage members sit in 16020xxx, next to the dungeon ranges that follow, for daily
        /// 16030xxx, wave 16040xxx and tower 16050xxx.
        /// </summary>
        private Response.ClearStageList _clear_stage_list = null;
        [global::ProtoBuf.ProtoMemberAttribute(16020003, IsRequired = false, Name = "clear_stage_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.ClearStageList))]
        public Response.ClearStageList clear_stage_list
        {
            get { return this._clear_stage_list; }
            set { this._clear_stage_list = value; }
        }

        private Response.StartStoryStage _start_story_stage = null;
        [global::ProtoBuf.ProtoMemberAttribute(16020001, IsRequired = false, Name = "start_story_stage", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.StartStoryStage))]
        public Response.StartStoryStage start_story_stage
        {
            get { return this._start_story_stage; }
            set { this._start_story_stage = value; }
        }

        private Response.EndStoryStage _end_story_stage = null;
        [global::ProtoBuf.ProtoMemberAttribute(16020002, IsRequired = false, Name = "end_story_stage", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.EndStoryStage))]
        public Response.EndStoryStage end_story_stage
        {
            get { return this._end_story_stage; }
            set { this._end_story_stage = value; }
        }

        private Response.ItemLock _item_lock = null;
        [global::ProtoBuf.ProtoMemberAttribute(13020001, IsRequired = false, Name = "item_lock", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.ItemLock))]
        public Response.ItemLock item_lock
        {
            get { return this._item_lock; }
            set { this._item_lock = value; }
        }

        private Response.HeroEnchant _hero_enchant = null;
        [global::ProtoBuf.ProtoMemberAttribute(13010002, IsRequired = false, Name = "hero_enchant", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.HeroEnchant))]
        public Response.HeroEnchant hero_enchant
        {
            get { return this._hero_enchant; }
            set { this._hero_enchant = value; }
        }

        private Response.HeroCompose _hero_compose = null;
        [global::ProtoBuf.ProtoMemberAttribute(13010001, IsRequired = false, Name = "hero_compose", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.HeroCompose))]
        public Response.HeroCompose hero_compose
        {
            get { return this._hero_compose; }
            set { this._hero_compose = value; }
        }

        private Response.DeleteTeamAll _delete_team_all = null;
        [global::ProtoBuf.ProtoMemberAttribute(13010009, IsRequired = false, Name = "delete_team_all", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.DeleteTeamAll))]
        public Response.DeleteTeamAll delete_team_all
        {
            get { return this._delete_team_all; }
            set { this._delete_team_all = value; }
        }

        private Response.HeroEvolution _hero_evolution = null;
        [global::ProtoBuf.ProtoMemberAttribute(13010003, IsRequired = false, Name = "hero_evolution", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.HeroEvolution))]
        public Response.HeroEvolution hero_evolution
        {
            get { return this._hero_evolution; }
            set { this._hero_evolution = value; }
        }

        private Response.HeroTranscend _hero_transcend = null;
        [global::ProtoBuf.ProtoMemberAttribute(13010006, IsRequired = false, Name = "hero_transcend", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.HeroTranscend))]
        public Response.HeroTranscend hero_transcend
        {
            get { return this._hero_transcend; }
            set { this._hero_transcend = value; }
        }

        private Response.HeroWake _hero_wake = null;
        [global::ProtoBuf.ProtoMemberAttribute(13010007, IsRequired = false, Name = "hero_wake", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.HeroWake))]
        public Response.HeroWake hero_wake
        {
            get { return this._hero_wake; }
            set { this._hero_wake = value; }
        }

        private Response.EquipItem _equip_item = null;
        [global::ProtoBuf.ProtoMemberAttribute(13030001, IsRequired = false, Name = "equip_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.EquipItem))]
        public Response.EquipItem equip_item
        {
            get { return this._equip_item; }
            set { this._equip_item = value; }
        }

        private Response.EnchantEquipItem _enchant_equip_item = null;
        [global::ProtoBuf.ProtoMemberAttribute(13030002, IsRequired = false, Name = "enchant_equip_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.EnchantEquipItem))]
        public Response.EnchantEquipItem enchant_equip_item
        {
            get { return this._enchant_equip_item; }
            set { this._enchant_equip_item = value; }
        }

        private Response.EvolutionEquipItem _evolution_equip_item = null;
        [global::ProtoBuf.ProtoMemberAttribute(13030005, IsRequired = false, Name = "evolution_equip_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.EvolutionEquipItem))]
        public Response.EvolutionEquipItem evolution_equip_item
        {
            get { return this._evolution_equip_item; }
            set { this._evolution_equip_item = value; }
        }

        private Response.EquipItemAllRelease _equip_item_all_release = null;
        [global::ProtoBuf.ProtoMemberAttribute(13030009, IsRequired = false, Name = "equip_item_all_release", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.EquipItemAllRelease))]
        public Response.EquipItemAllRelease equip_item_all_release
        {
            get { return this._equip_item_all_release; }
            set { this._equip_item_all_release = value; }
        }

        private Response.EndDailyDungeon _end_daily_dungeon = null;
        [global::ProtoBuf.ProtoMemberAttribute(16030002, IsRequired = false, Name = "end_daily_dungeon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.EndDailyDungeon))]
        public Response.EndDailyDungeon end_daily_dungeon
        {
            get { return this._end_daily_dungeon; }
            set { this._end_daily_dungeon = value; }
        }

        private Response.StartWaveDungeon _start_wave_dungeon = null;
        [global::ProtoBuf.ProtoMemberAttribute(16040001, IsRequired = false, Name = "start_wave_dungeon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.StartWaveDungeon))]
        public Response.StartWaveDungeon start_wave_dungeon
        {
            get { return this._start_wave_dungeon; }
            set { this._start_wave_dungeon = value; }
        }

        private Response.EndWaveDungeon _end_wave_dungeon = null;
        [global::ProtoBuf.ProtoMemberAttribute(16040002, IsRequired = false, Name = "end_wave_dungeon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.EndWaveDungeon))]
        public Response.EndWaveDungeon end_wave_dungeon
        {
            get { return this._end_wave_dungeon; }
            set { this._end_wave_dungeon = value; }
        }

        private Response.WaveDungeonInfo _wave_dungeon_info = null;
        [global::ProtoBuf.ProtoMemberAttribute(16040004, IsRequired = false, Name = "wave_dungeon_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.WaveDungeonInfo))]
        public Response.WaveDungeonInfo wave_dungeon_info
        {
            get { return this._wave_dungeon_info; }
            set { this._wave_dungeon_info = value; }
        }

        /// <summary>
        /// Ranking and reward payloads carry their own sub-messages. An empty ranking is still a
        /// non-null object and is written, which the reader can tell apart from a missing ranking,
        /// which stays null.
        /// </summary>
        private Response.WaveRankingList _wave_ranking_list = null;
        [global::ProtoBuf.ProtoMemberAttribute(16040008, IsRequired = false, Name = "wave_ranking_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.WaveRankingList))]
        public Response.WaveRankingList wave_ranking_list
        {
            get { return this._wave_ranking_list; }
            set { this._wave_ranking_list = value; }
        }

        private Response.WaveGuageReward _wave_guage_reward = null;
        [global::ProtoBuf.ProtoMemberAttribute(16040006, IsRequired = false, Name = "wave_guage_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.WaveGuageReward))]
        public Response.WaveGuageReward wave_guage_reward
        {
            get { return this._wave_guage_reward; }
            set { this._wave_guage_reward = value; }
        }

        private Response.WaveRankReward _wave_rank_reward = null;
        [global::ProtoBuf.ProtoMemberAttribute(16040007, IsRequired = false, Name = "wave_rank_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.WaveRankReward))]
        public Response.WaveRankReward wave_rank_reward
        {
            get { return this._wave_rank_reward; }
            set { this._wave_rank_reward = value; }
        }

        /// <summary>
        /// Profile and account edits such as nickname, inventory size, player skill and tutorial
        /// level use the 12010xxx block.
        /// </summary>
        private Response.InvenExtend _inven_extend = null;
        [global::ProtoBuf.ProtoMemberAttribute(12010013, IsRequired = false, Name = "inven_extend", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.InvenExtend))]
        public Response.InvenExtend inven_extend
        {
            get { return this._inven_extend; }
            set { this._inven_extend = value; }
        }

        private Response.SellItem _sell_item = null;
        [global::ProtoBuf.ProtoMemberAttribute(13020002, IsRequired = false, Name = "sell_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.SellItem))]
        public Response.SellItem sell_item
        {
            get { return this._sell_item; }
            set { this._sell_item = value; }
        }

        private Response.StartDailyDungeon _start_daily_dungeon = null;
        [global::ProtoBuf.ProtoMemberAttribute(16030001, IsRequired = false, Name = "start_daily_dungeon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.StartDailyDungeon))]
        public Response.StartDailyDungeon start_daily_dungeon
        {
            get { return this._start_daily_dungeon; }
            set { this._start_daily_dungeon = value; }
        }

        private Response.StartTowerDungeon _start_tower_dungeon = null;
        [global::ProtoBuf.ProtoMemberAttribute(16050001, IsRequired = false, Name = "start_tower_dungeon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.StartTowerDungeon))]
        public Response.StartTowerDungeon start_tower_dungeon
        {
            get { return this._start_tower_dungeon; }
            set { this._start_tower_dungeon = value; }
        }

        private Response.EndTowerDungeon _end_tower_dungeon = null;
        [global::ProtoBuf.ProtoMemberAttribute(16050002, IsRequired = false, Name = "end_tower_dungeon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.EndTowerDungeon))]
        public Response.EndTowerDungeon end_tower_dungeon
        {
            get { return this._end_tower_dungeon; }
            set { this._end_tower_dungeon = value; }
        }

        private Response.ChangeNickName _change_nick_name = null;
        [global::ProtoBuf.ProtoMemberAttribute(12010010, IsRequired = false, Name = "change_nick_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.ChangeNickName))]
        public Response.ChangeNickName change_nick_name
        {
            get { return this._change_nick_name; }
            set { this._change_nick_name = value; }
        }

        /// <summary>
        /// Friend operations use 12070xxx, and mail or post operations use 12020xxx.
        /// </summary>
        private Response.GetFriendList _get_friend_list = null;
        [global::ProtoBuf.ProtoMemberAttribute(12070001, IsRequired = false, Name = "get_friend_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.GetFriendList))]
        public Response.GetFriendList get_friend_list
        {
            get { return this._get_friend_list; }
            set { this._get_friend_list = value; }
        }

        private Response.FindFriendName _find_friend_name = null;
        [global::ProtoBuf.ProtoMemberAttribute(12070002, IsRequired = false, Name = "find_friend_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.FindFriendName))]
        public Response.FindFriendName find_friend_name
        {
            get { return this._find_friend_name; }
            set { this._find_friend_name = value; }
        }

        private Response.VisitUser _visit_user = null;
        [global::ProtoBuf.ProtoMemberAttribute(12010002, IsRequired = false, Name = "visit_user", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.VisitUser))]
        public Response.VisitUser visit_user
        {
            get { return this._visit_user; }
            set { this._visit_user = value; }
        }

        private Response.SendFriendPoint _send_friend_point = null;
        [global::ProtoBuf.ProtoMemberAttribute(12070004, IsRequired = false, Name = "send_friend_point", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.SendFriendPoint))]
        public Response.SendFriendPoint send_friend_point
        {
            get { return this._send_friend_point; }
            set { this._send_friend_point = value; }
        }

        private Response.GetPostList _get_post_list = null;
        [global::ProtoBuf.ProtoMemberAttribute(12020002, IsRequired = false, Name = "get_post_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.GetPostList))]
        public Response.GetPostList get_post_list
        {
            get { return this._get_post_list; }
            set { this._get_post_list = value; }
        }

        private Response.GetPostItem _get_post_item = null;
        [global::ProtoBuf.ProtoMemberAttribute(12020001, IsRequired = false, Name = "get_post_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.GetPostItem))]
        public Response.GetPostItem get_post_item
        {
            get { return this._get_post_item; }
            set { this._get_post_item = value; }
        }

        private Response.StartSecretDungeon _start_secret_dungeon = null;
        [global::ProtoBuf.ProtoMemberAttribute(16060001, IsRequired = false, Name = "start_secret_dungeon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.StartSecretDungeon))]
        public Response.StartSecretDungeon start_secret_dungeon
        {
            get { return this._start_secret_dungeon; }
            set { this._start_secret_dungeon = value; }
        }

        private Response.EndSecretDungeon _end_secret_dungeon = null;
        [global::ProtoBuf.ProtoMemberAttribute(16060002, IsRequired = false, Name = "end_secret_dungeon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.EndSecretDungeon))]
        public Response.EndSecretDungeon end_secret_dungeon
        {
            get { return this._end_secret_dungeon; }
            set { this._end_secret_dungeon = value; }
        }

        private Response.SecretDungeonList _secret_dungeon_list = null;
        [global::ProtoBuf.ProtoMemberAttribute(16060003, IsRequired = false, Name = "secret_dungeon_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.SecretDungeonList))]
        public Response.SecretDungeonList secret_dungeon_list
        {
            get { return this._secret_dungeon_list; }
            set { this._secret_dungeon_list = value; }
        }

        /// <summary>
        /// PvP members use 16070xxx. Decoding depends only on the tag number, so each number in
        /// this class must resolve to exactly one member when a reader meets it.
        /// </summary>
        private Response.GetPvpInfo _get_pvp_info = null;
        [global::ProtoBuf.ProtoMemberAttribute(16070003, IsRequired = false, Name = "get_pvp_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.GetPvpInfo))]
        public Response.GetPvpInfo get_pvp_info
        {
            get { return this._get_pvp_info; }
            set { this._get_pvp_info = value; }
        }

        private Response.StartPVP _start_pvp = null;
        [global::ProtoBuf.ProtoMemberAttribute(16070001, IsRequired = false, Name = "start_pvp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.StartPVP))]
        public Response.StartPVP start_pvp
        {
            get { return this._start_pvp; }
            set { this._start_pvp = value; }
        }

        private Response.EndPVP _end_pvp = null;
        [global::ProtoBuf.ProtoMemberAttribute(16070002, IsRequired = false, Name = "end_pvp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.EndPVP))]
        public Response.EndPVP end_pvp
        {
            get { return this._end_pvp; }
            set { this._end_pvp = value; }
        }

        private Response.GetPvpList _get_pvp_list = null;
        [global::ProtoBuf.ProtoMemberAttribute(16070004, IsRequired = false, Name = "get_pvp_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.GetPvpList))]
        public Response.GetPvpList get_pvp_list
        {
            get { return this._get_pvp_list; }
            set { this._get_pvp_list = value; }
        }

        private Response.GetEventList _get_event_list = null;
        [global::ProtoBuf.ProtoMemberAttribute(12030001, IsRequired = false, Name = "get_event_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.GetEventList))]
        public Response.GetEventList get_event_list
        {
            get { return this._get_event_list; }
            set { this._get_event_list = value; }
        }

        /// <summary>
        /// Guild members are spread over the 18000xxx and 18010xxx blocks, and the raid and
        /// guild-battle members further down continue the 18000xxx run.
        /// </summary>
        private Response.GuildDetailInfo _guild_detail_info = null;
        [global::ProtoBuf.ProtoMemberAttribute(18020004, IsRequired = false, Name = "guild_detail_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.GuildDetailInfo))]
        public Response.GuildDetailInfo guild_detail_info
        {
            get { return this._guild_detail_info; }
            set { this._guild_detail_info = value; }
        }

        private Response.PvpGuageReward _pvp_guage_reward = null;
        [global::ProtoBuf.ProtoMemberAttribute(16070005, IsRequired = false, Name = "pvp_guage_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.PvpGuageReward))]
        public Response.PvpGuageReward pvp_guage_reward
        {
            get { return this._pvp_guage_reward; }
            set { this._pvp_guage_reward = value; }
        }

        private Response.PvpRankReward _pvp_rank_reward = null;
        [global::ProtoBuf.ProtoMemberAttribute(16070006, IsRequired = false, Name = "pvp_rank_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.PvpRankReward))]
        public Response.PvpRankReward pvp_rank_reward
        {
            get { return this._pvp_rank_reward; }
            set { this._pvp_rank_reward = value; }
        }

        private Response.PvpRecord _pvp_record = null;
        [global::ProtoBuf.ProtoMemberAttribute(16070007, IsRequired = false, Name = "pvp_record", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.PvpRecord))]
        public Response.PvpRecord pvp_record
        {
            get { return this._pvp_record; }
            set { this._pvp_record = value; }
        }

        /// <summary>
        /// Shop purchases use the 19000xxx block, shared with the hot-deal lists further down.
        /// </summary>
        private Response.BuyShop _buy_shop = null;
        [global::ProtoBuf.ProtoMemberAttribute(19000001, IsRequired = false, Name = "buy_shop", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.BuyShop))]
        public Response.BuyShop buy_shop
        {
            get { return this._buy_shop; }
            set { this._buy_shop = value; }
        }

        private Response.AddPlayerSkill _add_player_skill = null;
        [global::ProtoBuf.ProtoMemberAttribute(12010011, IsRequired = false, Name = "add_player_skill", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.AddPlayerSkill))]
        public Response.AddPlayerSkill add_player_skill
        {
            get { return this._add_player_skill; }
            set { this._add_player_skill = value; }
        }

        /// <summary>
        /// check_update is answered before login, so a client may decode it with most other members
        /// still null.
        /// </summary>
        private Response.CheckUpdate _check_update = null;
        [global::ProtoBuf.ProtoMemberAttribute(11000002, IsRequired = false, Name = "check_update", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.CheckUpdate))]
        public Response.CheckUpdate check_update
        {
            get { return this._check_update; }
            set { this._check_update = value; }
        }

        private Response.GetPostChoiceItem _get_post_choice_item = null;
        [global::ProtoBuf.ProtoMemberAttribute(12020003, IsRequired = false, Name = "get_post_choice_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.GetPostChoiceItem))]
        public Response.GetPostChoiceItem get_post_choice_item
        {
            get { return this._get_post_choice_item; }
            set { this._get_post_choice_item = value; }
        }

        private Response.CreateGuild _create_guild = null;
        [global::ProtoBuf.ProtoMemberAttribute(18010001, IsRequired = false, Name = "create_guild", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.CreateGuild))]
        public Response.CreateGuild create_guild
        {
            get { return this._create_guild; }
            set { this._create_guild = value; }
        }

        private Response.GetProfileInfo _get_profile_info = null;
        [global::ProtoBuf.ProtoMemberAttribute(12010004, IsRequired = false, Name = "get_profile_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.GetProfileInfo))]
        public Response.GetProfileInfo get_profile_info
        {
            get { return this._get_profile_info; }
            set { this._get_profile_info = value; }
        }

        private Response.GetGuildInfo _get_guild_info = null;
        [global::ProtoBuf.ProtoMemberAttribute(18010002, IsRequired = false, Name = "get_guild_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.GetGuildInfo))]
        public Response.GetGuildInfo get_guild_info
        {
            get { return this._get_guild_info; }
            set { this._get_guild_info = value; }
        }

        private Response.GetGuildMember _get_guild_member = null;
        [global::ProtoBuf.ProtoMemberAttribute(13030008, IsRequired = false, Name = "get_guild_member", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.GetGuildMember))]
        public Response.GetGuildMember get_guild_member
        {
            get { return this._get_guild_member; }
            set { this._get_guild_member = value; }
        }

        private Response.GetQuestList _get_quest_list = null;
        [global::ProtoBuf.ProtoMemberAttribute(11000103, IsRequired = false, Name = "get_quest_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.GetQuestList))]
        public Response.GetQuestList get_quest_list
        {
            get { return this._get_quest_list; }
            set { this._get_quest_list = value; }
        }

        private Response.FindGuildInfo _find_guild_info = null;
        [global::ProtoBuf.ProtoMemberAttribute(16000006, IsRequired = false, Name = "find_guild_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.FindGuildInfo))]
        public Response.FindGuildInfo find_guild_info
        {
            get { return this._find_guild_info; }
            set { this._find_guild_info = value; }
        }

        private Response.AttendReward _attend_reward = null;
        [global::ProtoBuf.ProtoMemberAttribute(18000002, IsRequired = false, Name = "attend_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.AttendReward))]
        public Response.AttendReward attend_reward
        {
            get { return this._attend_reward; }
            set { this._attend_reward = value; }
        }

        private Response.GuildAttend _guild_attend = null;
        [global::ProtoBuf.ProtoMemberAttribute(18000004, IsRequired = false, Name = "guild_attend", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.GuildAttend))]
        public Response.GuildAttend guild_attend
        {
            get { return this._guild_attend; }
            set { this._guild_attend = value; }
        }

        private Response.GuildList _guild_list = null;
        [global::ProtoBuf.ProtoMemberAttribute(18000005, IsRequired = false, Name = "guild_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.GuildList))]
        public Response.GuildList guild_list
        {
            get { return this._guild_list; }
            set { this._guild_list = value; }
        }

        private Response.GuildMasterChange _guild_master_change = null;
        [global::ProtoBuf.ProtoMemberAttribute(18000006, IsRequired = false, Name = "guild_master_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.GuildMasterChange))]
        public Response.GuildMasterChange guild_master_change
        {
            get { return this._guild_master_change; }
            set { this._guild_master_change = value; }
        }

        private Response.GuildNameChange _guild_name_change = null;
        [global::ProtoBuf.ProtoMemberAttribute(18000007, IsRequired = false, Name = "guild_name_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.GuildNameChange))]
        public Response.GuildNameChange guild_name_change
        {
            get { return this._guild_name_change; }
            set { this._guild_name_change = value; }
        }

        private Response.GuildMemberKick _guild_member_kick = null;
        [global::ProtoBuf.ProtoMemberAttribute(18000008, IsRequired = false, Name = "guild_member_kick", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.GuildMemberKick))]
        public Response.GuildMemberKick guild_member_kick
        {
            get { return this._guild_member_kick; }
            set { this._guild_member_kick = value; }
        }

        private Response.GuildJoin _guild_join = null;
        [global::ProtoBuf.ProtoMemberAttribute(18000009, IsRequired = false, Name = "guild_join", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.GuildJoin))]
        public Response.GuildJoin guild_join
        {
            get { return this._guild_join; }
            set { this._guild_join = value; }
        }

        private Response.GuildAccept _guild_accept = null;
        [global::ProtoBuf.ProtoMemberAttribute(18000010, IsRequired = false, Name = "guild_accept", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.GuildAccept))]
        public Response.GuildAccept guild_accept
        {
            get { return this._guild_accept; }
            set { this._guild_accept = value; }
        }

        private Response.GuildNewsList _guild_news_list = null;
        [global::ProtoBuf.ProtoMemberAttribute(18000011, IsRequired = false, Name = "guild_news_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.GuildNewsList))]
        public Response.GuildNewsList guild_news_list
        {
            get { return this._guild_news_list; }
            set { this._guild_news_list = value; }
        }

        /// <summary>
        /// This records a tutorial level after it has been set. It is optional like the rest, so an
        /// older reader that does not know the tag keeps it in the extension data instead of
        /// failing.
        /// </summary>
        private Response.SetTutorialLv _set_tutorial_lv = null;
        [global::ProtoBuf.ProtoMemberAttribute(12010012, IsRequired = false, Name = "set_tutorial_lv", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.SetTutorialLv))]
        public Response.SetTutorialLv set_tutorial_lv
        {
            get { return this._set_tutorial_lv; }
            set { this._set_tutorial_lv = value; }
        }

        private Response.HeroSkillEnchant _hero_skill_enchant = null;
        [global::ProtoBuf.ProtoMemberAttribute(13010013, IsRequired = false, Name = "hero_enchant", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.HeroSkillEnchant))]
        public Response.HeroSkillEnchant hero_skill_enchant
        {
            get { return this._hero_skill_enchant; }
            set { this._hero_skill_enchant = value; }
        }


        private Response.GetLastLoginUpdate _get_last_login_update = null;
        [global::ProtoBuf.ProtoMemberAttribute(18000012, IsRequired = false, Name = "get_last_login_update", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.GetLastLoginUpdate))]
        public Response.GetLastLoginUpdate get_last_login_update
        {
            get { return this._get_last_login_update; }
            set { this._get_last_login_update = value; }
        }

        private Response.StoryStartReward _story_star_reward = null;
        [global::ProtoBuf.ProtoMemberAttribute(18000010, IsRequired = false, Name = "story_star_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.StoryStartReward))]
        public Response.StoryStartReward story_star_reward
        {
            get { return this._story_star_reward; }
            set { this._story_star_reward = value; }
        }

        private Response.FindAccountInfo _find_account_info = null;
        [global::ProtoBuf.ProtoMemberAttribute(18000012, IsRequired = false, Name = "find_account_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.FindAccountInfo))]
        public Response.FindAccountInfo find_account_info
        {
            get { return this._find_account_info; }
            set { this._find_account_info = value; }
        }

        private Response.TutorialStageEnd _tutorial_stage_end = null;
        [global::ProtoBuf.ProtoMemberAttribute(18000012, IsRequired = false, Name = "tutorial_stage_end", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.TutorialStageEnd))]
        public Response.TutorialStageEnd tutorial_stage_end
        {
            get { return this._tutorial_stage_end; }
            set { this._tutorial_stage_end = value; }
        }

        private Response.PackageItemShop _package_item_shop = null;
        [global::ProtoBuf.ProtoMemberAttribute(12020001, IsRequired = false, Name = "package_item_shop", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.PackageItemShop))]
        public Response.PackageItemShop package_item_shop
        {
            get { return this._package_item_shop; }
            set { this._package_item_shop = value; }
        }

        private Response.GetBuyPackageItem _get_buy_package_item = null;
        [global::ProtoBuf.ProtoMemberAttribute(12020002, IsRequired = false, Name = "get_buy_package_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.GetBuyPackageItem))]
        public Response.GetBuyPackageItem get_buy_package_item
        {
            get { return this._get_buy_package_item; }
            set { this._get_buy_package_item = value; }
        }

        private Response.EquipOptionChange _equip_option_change = null;
        [global::ProtoBuf.ProtoMemberAttribute(13030010, IsRequired = false, Name = "equip_option_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.EquipItemAllRelease))]
        public Response.EquipOptionChange equip_option_change
        {
            get { return this._equip_option_change; }
            set { this._equip_option_change = value; }
        }

        /// <summary>
        /// Registration, login and direct login live in 11000001 to 11000004. A reader matches each
        /// of them by tag number only.
        /// </summary>
        private Response.RegisterUser _register_user = null;
        [global::ProtoBuf.ProtoMemberAttribute(11000001, IsRequired = false, Name = "register_user", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.RegisterUser))]
        public Response.RegisterUser register_user
        {
            get { return this._register_user; }
            set { this._register_user = value; }
        }

        private Response.CheckGoodsList _check_goods_list = null;
        [global::ProtoBuf.ProtoMemberAttribute(12000003, IsRequired = false, Name = "check_goods_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.CheckGoodsList))]
        public Response.CheckGoodsList check_goods_list
        {
            get { return this._check_goods_list; }
            set { this._check_goods_list = value; }
        }

        /// <summary>
        /// Event attendance, collection and event quests use the 1402xxxx and 1403xxxx blocks.
        /// </summary>
        private Response.EventLoginAttend _event_login_attend = null;
        [global::ProtoBuf.ProtoMemberAttribute(14020001, IsRequired = false, Name = "event_login_attend", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.EventLoginAttend))]
        public Response.EventLoginAttend event_login_attend
        {
            get { return this._event_login_attend; }
            set { this._event_login_attend = value; }
        }

        private Response.DirectLogin _direct_login = null;
        [global::ProtoBuf.ProtoMemberAttribute(11000004, IsRequired = false, Name = "direct_login", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.DirectLogin))]
        public Response.DirectLogin direct_login
        {
            get { return this._direct_login; }
            set { this._direct_login = value; }
        }

        private Response.CheckJoinGuild _check_join_guild = null;
        [global::ProtoBuf.ProtoMemberAttribute(12070007, IsRequired = false, Name = "check_join_guild", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.CheckJoinGuild))]
        public Response.CheckJoinGuild check_join_guild
        {
            get { return this._check_join_guild; }
            set { this._check_join_guild = value; }
        }

        private Response.CollectionList _collection_list = null;
        [global::ProtoBuf.ProtoMemberAttribute(14020002, IsRequired = false, Name = "collection_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.CollectionList))]
        public Response.CollectionList collection_list
        {
            get { return this._collection_list; }
            set { this._collection_list = value; }
        }

        private Response.CollectionReward _collection_reward = null;
        [global::ProtoBuf.ProtoMemberAttribute(14020003, IsRequired = false, Name = "collection_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.CollectionReward))]
        public Response.CollectionReward collection_reward
        {
            get { return this._collection_reward; }
            set { this._collection_reward = value; }
        }

        private Response.SetCollection _set_collection = null;
        [global::ProtoBuf.ProtoMemberAttribute(14020004, IsRequired = false, Name = "set_collection", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.SetCollection))]
        public Response.SetCollection set_collection
        {
            get { return this._set_collection; }
            set { this._set_collection = value; }
        }

        private Response.EventQuestList _event_quest_list = null;
        [global::ProtoBuf.ProtoMemberAttribute(14030001, IsRequired = false, Name = "event_quest_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.EventQuestList))]
        public Response.EventQuestList event_quest_list
        {
            get { return this._event_quest_list; }
            set { this._event_quest_list = value; }
        }

        /// <summary>
        /// Guild raid members run in sequence from 18000015. Adding a raid member means taking the
        /// next free number in that run.
        /// </summary>
        private Response.GuildRaidStart _guild_raid_start = null;
        [global::ProtoBuf.ProtoMemberAttribute(18000015, IsRequired = false, Name = "guild_raid_start", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.GuildRaidStart))]
        public Response.GuildRaidStart guild_raid_start
        {
            get { return this._guild_raid_start; }
            set { this._guild_raid_start = value; }
        }

        private Response.GuildRaidEnd _guild_raid_end = null;
        [global::ProtoBuf.ProtoMemberAttribute(18000016, IsRequired = false, Name = "guild_raid_end", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.GuildRaidEnd))]
        public Response.GuildRaidEnd guild_raid_end
        {
            get { return this._guild_raid_end; }
            set { this._guild_raid_end = value; }
        }

        private Response.GuildRaidInfo _guild_raid_info = null;
        [global::ProtoBuf.ProtoMemberAttribute(18000017, IsRequired = false, Name = "guild_raid_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.GuildRaidInfo))]
        public Response.GuildRaidInfo guild_raid_info
        {
            get { return this._guild_raid_info; }
            set { this._guild_raid_info = value; }
        }

        private Response.GuildMemberRaidInfo _guild_member_raid_info = null;
        [global::ProtoBuf.ProtoMemberAttribute(18000018, IsRequired = false, Name = "guild_member_raid_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.GuildMemberRaidInfo))]
        public Response.GuildMemberRaidInfo guild_member_raid_info
        {
            get { return this._guild_member_raid_info; }
            set { this._guild_member_raid_info = value; }
        }

        private Response.GuildRaidRank _guild_raid_rank = null;
        [global::ProtoBuf.ProtoMemberAttribute(18000019, IsRequired = false, Name = "guild_raid_rank", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.GuildRaidRank))]
        public Response.GuildRaidRank guild_raid_rank
        {
            get { return this._guild_raid_rank; }
            set { this._guild_raid_rank = value; }
        }

        private Response.GuildRaidHeorReward _guild_raid_hero_reward = null;
        [global::ProtoBuf.ProtoMemberAttribute(18000020, IsRequired = false, Name = "guild_raid_hero_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.GuildRaidHeorReward))]
        public Response.GuildRaidHeorReward guild_raid_hero_reward
        {
            get { return this._guild_raid_hero_reward; }
            set { this._guild_raid_hero_reward = value; }
        }

        /// <summary>
        /// Hero-stone conversion and hero combination continue the 13010xxx hero block.
        /// </summary>
        private Response.ConvertHeroStone _convert_hero_stone = null;
        [global::ProtoBuf.ProtoMemberAttribute(13010010, IsRequired = false, Name = "convert_hero_stone", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.ConvertHeroStone))]
        public Response.ConvertHeroStone convert_hero_stone
        {
            get { return this._convert_hero_stone; }
            set { this._convert_hero_stone = value; }
        }

        private Response.CombinationHero _combination_hero = null;
        [global::ProtoBuf.ProtoMemberAttribute(13010011, IsRequired = false, Name = "combination_hero", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.CombinationHero))]
        public Response.CombinationHero combination_hero
        {
            get { return this._combination_hero; }
            set { this._combination_hero = value; }
        }

        private Response.CombinationList _combination_list = null;
        [global::ProtoBuf.ProtoMemberAttribute(17060004, IsRequired = false, Name = "combination_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.CombinationList))]
        public Response.CombinationList combination_list
        {
            get { return this._combination_list; }
            set { this._combination_list = value; }
        }

        /// <summary>
        /// Guild battle members continue the 18000xxx run after the raid ones.
        /// </summary>
        private Response.GuildBattleInfo _guild_battle_info = null;
        [global::ProtoBuf.ProtoMemberAttribute(18000021, IsRequired = false, Name = "guild_battle_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.GuildBattleInfo))]
        public Response.GuildBattleInfo guild_battle_info
        {
            get { return this._guild_battle_info; }
            set { this._guild_battle_info = value; }
        }

        private Response.GuildBattleEnter _guild_battle_enter = null;
        [global::ProtoBuf.ProtoMemberAttribute(18000023, IsRequired = false, Name = "guild_battle_enter", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.GuildBattleEnter))]
        public Response.GuildBattleEnter guild_battle_enter
        {
            get { return this._guild_battle_enter; }
            set { this._guild_battle_enter = value; }
        }

        private Response.GuildBattleMemberCombatInfo _guild_battle_member_combat_info = null;
        [global::ProtoBuf.ProtoMemberAttribute(18000024, IsRequired = false, Name = "guild_battle_member_combat_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.GuildBattleMemberCombatInfo))]
        public Response.GuildBattleMemberCombatInfo guild_battle_member_combat_info
        {
            get { return this._guild_battle_member_combat_info; }
            set { this._guild_battle_member_combat_info = value; }
        }

        private Response.GuildBattleMemberCombatStart _guild_battle_member_combat_start = null;
        [global::ProtoBuf.ProtoMemberAttribute(18000025, IsRequired = false, Name = "guild_battle_member_combat_start", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.GuildBattleMemberCombatStart))]
        public Response.GuildBattleMemberCombatStart guild_battle_member_combat_start
        {
            get { return this._guild_battle_member_combat_start; }
            set { this._guild_battle_member_combat_start = value; }
        }

        private Response.GuildBattleRank _guild_battle_rank = null;
        [global::ProtoBuf.ProtoMemberAttribute(18000026, IsRequired = false, Name = "guild_battle_rank", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.GuildBattleRank))]
        public Response.GuildBattleRank guild_battle_rank
        {
            get { return this._guild_battle_rank; }
            set { this._guild_battle_rank = value; }
        }

        private Response.GuildBattleMemberCombatEnd _guild_battle_member_combat_end = null;
        [global::ProtoBuf.ProtoMemberAttribute(18000027, IsRequired = false, Name = "guild_battle_member_combat_end", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.GuildBattleMemberCombatEnd))]
        public Response.GuildBattleMemberCombatEnd guild_battle_member_combat_end
        {
            get { return this._guild_battle_member_combat_end; }
            set { this._guild_battle_member_combat_end = value; }
        }

        private Response.GuildBattleDailyLog _guild_battle_daily_log = null;
        [global::ProtoBuf.ProtoMemberAttribute(18000027, IsRequired = false, Name = "guild_battle_daily_log", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.GuildBattleDailyLog))]
        public Response.GuildBattleDailyLog guild_battle_daily_log
        {
            get { return this._guild_battle_daily_log; }
            set { this._guild_battle_daily_log = value; }
        }

        private Response.GuildBattleLog _guild_battle_log = null;
        [global::ProtoBuf.ProtoMemberAttribute(18000028, IsRequired = false, Name = "guild_battle_log", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.GuildBattleLog))]
        public Response.GuildBattleLog guild_battle_log
        {
            get { return this._guild_battle_log; }
            set { this._guild_battle_log = value; }
        }

        private Response.GuildRaidDamageRank _guild_raid_damage_rank = null;
        [global::ProtoBuf.ProtoMemberAttribute(18000030, IsRequired = false, Name = "guild_raid_damage_rank", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.GuildRaidDamageRank))]
        public Response.GuildRaidDamageRank guild_raid_damage_rank
        {
            get { return this._guild_raid_damage_rank; }
            set { this._guild_raid_damage_rank = value; }
        }

        /// <summary>
        /// The hot-deal list and a user's own hot-deal purchases sit beside buy_shop in 19000xxx.
        /// </summary>
        private Response.HotDealShopList _hot_deal_shop_list = null;
        [global::ProtoBuf.ProtoMemberAttribute(19000002, IsRequired = false, Name = "hot_deal_shop_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.HotDealShopList))]
        public Response.HotDealShopList hot_deal_shop_list
        {
            get { return this._hot_deal_shop_list; }
            set { this._hot_deal_shop_list = value; }
        }

        private Response.MyHotDealBuyList _my_hot_deal_buy_list = null;
        [global::ProtoBuf.ProtoMemberAttribute(19000003, IsRequired = false, Name = "my_hot_deal_buy_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.MyHotDealBuyList))]
        public Response.MyHotDealBuyList my_hot_deal_buy_list
        {
            get { return this._my_hot_deal_buy_list; }
            set { this._my_hot_deal_buy_list = value; }
        }

        /// <summary>
        /// Remodeling and wake changes use 13040xxx.
        /// </summary>
        private Response.HeroRemodeling _hero_remodeling = null;
        [global::ProtoBuf.ProtoMemberAttribute(13040001, IsRequired = false, Name = "hero_remodeling", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.HeroRemodeling))]
        public Response.HeroRemodeling hero_remodeling
        {
            get { return this._hero_remodeling; }
            set { this._hero_remodeling = value; }
        }

        private Response.GetGuildBattlePosition _get_guild_battle_position = null;
        [global::ProtoBuf.ProtoMemberAttribute(13040002, IsRequired = false, Name = "get_guild_battle_position", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.GetGuildBattlePosition))]
        public Response.GetGuildBattlePosition get_guild_battle_position
        {
            get { return this._get_guild_battle_position; }
            set { this._get_guild_battle_position = value; }
        }

        private Response.RemodelingChange _remodeling_change = null;
        [global::ProtoBuf.ProtoMemberAttribute(13040003, IsRequired = false, Name = "remodeling_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.RemodelingChange))]
        public Response.RemodelingChange remodeling_change
        {
            get { return this._remodeling_change; }
            set { this._remodeling_change = value; }
        }

        private Response.WakeChange _wake_change = null;
        [global::ProtoBuf.ProtoMemberAttribute(13040004, IsRequired = false, Name = "wake_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.WakeChange))]
        public Response.WakeChange wake_change
        {
            get { return this._wake_change; }
            set { this._wake_change = value; }
        }

        private Response.FriendShipFight _friend_ship_fight = null;
        [global::ProtoBuf.ProtoMemberAttribute(16000003, IsRequired = false, Name = "friend_ship_fight", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.FriendShipFight))]
        public Response.FriendShipFight friend_ship_fight
        {
            get { return this._friend_ship_fight; }
            set { this._friend_ship_fight = value; }
        }

        /// <summary>
        /// The hall of fame alone uses the 19040xxx block.
        /// </summary>
        private Response.HallOfFame _hall_of_fame = null;
        [global::ProtoBuf.ProtoMemberAttribute(19040001, IsRequired = false, Name = "hall_of_fame", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.HallOfFame))]
        public Response.HallOfFame hall_of_fame
        {
            get { return this._hall_of_fame; }
            set { this._hall_of_fame = value; }
        }

        private Response.StaminaBattleEnd _stamina_battle_end = null;
        [global::ProtoBuf.ProtoMemberAttribute(16060003, IsRequired = false, Name = "stamina_battle_end", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.StaminaBattleEnd))]
        public Response.StaminaBattleEnd stamina_battle_end
        {
            get { return this._stamina_battle_end; }
            set { this._stamina_battle_end = value; }
        }

        private Response.StaminaBattleInfo _stamina_battle_info = null;
        [global::ProtoBuf.ProtoMemberAttribute(16060004, IsRequired = false, Name = "stamina_battle_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.StaminaBattleInfo))]
        public Response.StaminaBattleInfo stamina_battle_info
        {
            get { return this._stamina_battle_info; }
            set { this._stamina_battle_info = value; }
        }

        private Response.StaminaBattleReMatch _stamina_battle_rematch = null;
        [global::ProtoBuf.ProtoMemberAttribute(16060005, IsRequired = false, Name = "stamina_battle_rematch", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.StaminaBattleReMatch))]
        public Response.StaminaBattleReMatch stamina_battle_rematch
        {
            get { return this._stamina_battle_rematch; }
            set { this._stamina_battle_rematch = value; }
        }

        private Response.StaminaBattleRank _stamina_battle_rank = null;
        [global::ProtoBuf.ProtoMemberAttribute(16060006, IsRequired = false, Name = "stamina_battle_rank", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.StaminaBattleRank))]
        public Response.StaminaBattleRank stamina_battle_rank
        {
            get { return this._stamina_battle_rank; }
            set { this._stamina_battle_rank = value; }
        }

        private Response.EquipEnchantMain _equip_enchant_main = null;
        [global::ProtoBuf.ProtoMemberAttribute(11030011, IsRequired = false, Name = "equip_enchant_main", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.EquipEnchantMain))]
        public Response.EquipEnchantMain equip_enchant_main
        {
            get { return this._equip_enchant_main; }
            set { this._equip_enchant_main = value; }
        }

        private Response.AdventureInfo _adventure_info = null;
        [global::ProtoBuf.ProtoMemberAttribute(16070001, IsRequired = false, Name = "adventure_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.AdventureInfo))]
        public Response.AdventureInfo adventure_info
        {
            get { return this._adventure_info; }
            set { this._adventure_info = value; }
        }

        private Response.AdventureStart _adventure_start = null;
        [global::ProtoBuf.ProtoMemberAttribute(16070002, IsRequired = false, Name = "adventure_start", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.AdventureStart))]
        public Response.AdventureStart adventure_start
        {
            get { return this._adventure_start; }
            set { this._adventure_start = value; }
        }

        private Response.AdventureEnd _adventure_end = null;
        [global::ProtoBuf.ProtoMemberAttribute(16070003, IsRequired = false, Name = "adventure_end", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.AdventureEnd))]
        public Response.AdventureEnd adventure_end
        {
            get { return this._adventure_end; }
            set { this._adventure_end = value; }
        }

        /// <summary>
        /// Power-warfare members run from 17000014 upward. Decomposition at 17000001 shares that
        /// block.
        /// </summary>
        private Response.PowerWarfareInfo _power_warfare_info = null;
        [global::ProtoBuf.ProtoMemberAttribute(17000014, IsRequired = false, Name = "power_warfare_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.PowerWarfareInfo))]
        public Response.PowerWarfareInfo power_warfare_info
        {
            get { return this._power_warfare_info; }
            set { this._power_warfare_info = value; }
        }

        private Response.PowerWarfareZoneInfo _power_warfare_zone_info = null;
        [global::ProtoBuf.ProtoMemberAttribute(17000015, IsRequired = false, Name = "power_warfare_zone_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.PowerWarfareZoneInfo))]
        public Response.PowerWarfareZoneInfo power_warfare_zone_info
        {
            get { return this._power_warfare_zone_info; }
            set { this._power_warfare_zone_info = value; }
        }

        private Response.PowerWarfareCombatStart _power_warfare_combat_start = null;
        [global::ProtoBuf.ProtoMemberAttribute(17000016, IsRequired = false, Name = "power_warfare_combat_start", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.PowerWarfareCombatStart))]
        public Response.PowerWarfareCombatStart power_warfare_combat_start
        {
            get { return this._power_warfare_combat_start; }
            set { this._power_warfare_combat_start = value; }
        }

        private Response.PowerWarfareCombatEnd _power_warfare_combat_end = null;
        [global::ProtoBuf.ProtoMemberAttribute(17000017, IsRequired = false, Name = "power_warfare_combat_end", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.PowerWarfareCombatEnd))]
        public Response.PowerWarfareCombatEnd power_warfare_combat_end
        {
            get { return this._power_warfare_combat_end; }
            set { this._power_warfare_combat_end = value; }
        }

        private Response.ChoiceOfPowerWarfare _choice_of_power_warfare = null;
        [global::ProtoBuf.ProtoMemberAttribute(17000018, IsRequired = false, Name = "choice_of_power_warfare", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.ChoiceOfPowerWarfare))]
        public Response.ChoiceOfPowerWarfare choice_of_power_warfare
        {
            get { return this._choice_of_power_warfare; }
            set { this._choice_of_power_warfare = value; }
        }

        private Response.PowerWarfareRank _power_warfare_rank = null;
        [global::ProtoBuf.ProtoMemberAttribute(17000019, IsRequired = false, Name = "power_warfare_rank", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.PowerWarfareRank))]
        public Response.PowerWarfareRank power_warfare_rank
        {
            get { return this._power_warfare_rank; }
            set { this._power_warfare_rank = value; }
        }

        private Response.CharacterDecomposition _character_decomposition = null;
        [global::ProtoBuf.ProtoMemberAttribute(17000001, IsRequired = false, Name = "character_decomposition", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.CharacterDecomposition))]
        public Response.CharacterDecomposition character_decomposition
        {
            get { return this._character_decomposition; }
            set { this._character_decomposition = value; }
        }

        private Response.TranscendingLimits _transcending_limits = null;
        [global::ProtoBuf.ProtoMemberAttribute(13010014, IsRequired = false, Name = "transcending_limits", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.TranscendingLimits))]
        public Response.TranscendingLimits transcending_limits
        {
            get { return this._transcending_limits; }
            set { this._transcending_limits = value; }
        }

        /// <summary>
        /// Soul-weapon upgrade and compose use 11040xxx, apart from the data_soulweapon member in
        /// 11000xxx.
        /// </summary>
        private Response.UpgradeSoulWeapon _upgrade_soul_weapon = null;
        [global::ProtoBuf.ProtoMemberAttribute(11040001, IsRequired = false, Name = "upgrade_soul_weapon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.UpgradeSoulWeapon))]
        public Response.UpgradeSoulWeapon upgrade_soul_weapon
        {
            get { return this._upgrade_soul_weapon; }
            set { this._upgrade_soul_weapon = value; }
        }

        private Response.ComposeSoulWeapon _compose_soul_weapon = null;
        [global::ProtoBuf.ProtoMemberAttribute(11040002, IsRequired = false, Name = "compose_soul_weapon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.ComposeSoulWeapon))]
        public Response.ComposeSoulWeapon compose_soul_weapon
        {
            get { return this._compose_soul_weapon; }
            set { this._compose_soul_weapon = value; }
        }

        private Response.GetPostImproveItem _get_post_improve_item = null;
        [global::ProtoBuf.ProtoMemberAttribute(12020004, IsRequired = false, Name = "get_post_improve_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.GetPostImproveItem))]
        public Response.GetPostImproveItem get_post_improve_item
        {
            get { return this._get_post_improve_item; }
            set { this._get_post_improve_item = value; }
        }

        /// <summary>
        /// Costume members sit in 13000xxx. Their numbers are not in declaration order, which does
        /// not matter, because protobuf readers accept fields in any order.
        /// </summary>
        private Response.SetHeroCostume _set_hero_costume = null;
        [global::ProtoBuf.ProtoMemberAttribute(13000003, IsRequired = false, Name = "set_hero_costume", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.SetHeroCostume))]
        public Response.SetHeroCostume set_hero_costume
        {
            get { return this._set_hero_costume; }
            set { this._set_hero_costume = value; }
        }

        private Response.CostumeInfo _costume_info = null;
        [global::ProtoBuf.ProtoMemberAttribute(13000005, IsRequired = false, Name = "costume_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.CostumeInfo))]
        public Response.CostumeInfo costume_info
        {
            get { return this._costume_info; }
            set { this._costume_info = value; }
        }

        private Response.CostumeWear _costume_wear = null;
        [global::ProtoBuf.ProtoMemberAttribute(13000004, IsRequired = false, Name = "costume_wear", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.CostumeWear))]
        public Response.CostumeWear costume_wear
        {
            get { return this._costume_wear; }
            set { this._costume_wear = value; }
        }

        /// <summary>
        /// Through IExtensible, protobuf-net keeps here any field whose tag matches no member of
        /// this class. Such fields survive a read-then-write round trip instead of being dropped,
        /// which lets an older build pass on replies from a newer one.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
    }
  
}
