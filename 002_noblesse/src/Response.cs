/*
 * Defines the protobuf-net message that carries a server reply: three required scalars (command,
 * serial, result), then a long run of optional nested-message slots, each bound to its own fixed
 * field number. Every member is a private backing field behind a pass-through property, and the
 * property's ProtoMember attribute gives the wire number, schema name and encoding, so
 * protobuf-net serializes the class from these attributes alone. A reply is built by setting the
 * scalars plus whichever payloads apply. Payloads left null are not written, and on reading, any
 * payload absent from the bytes stays null.
 */
using System.ComponentModel;
using ProtoBuf;

namespace noblesse
{
    public partial class Response : IExtensible
    {
			
        /// <summary>
        /// Holds the reply's command value as a Request.Command, so a reply is typed with the same
        /// command set as the request side. Until something is assigned it holds
        /// default(Request.Command), which is the value zero, and because the member is required
        /// that zero is still serialized.
        /// </summary>
        private Request.Command _command;
        /// <summary>
        /// Field number 1 with TwosComplement means the value travels as a plain varint of its
        /// underlying number. The key byte is (1 &lt;&lt; 3) | 0 = 0x08, so a command of 5 takes
        /// two bytes, 0x08 0x05. Changing the number 1 would make this class unreadable by any peer
        /// that still uses 1 for command.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = "command", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Request.Command command
        {
            // Returns the stored value with no lookup or conversion. Any mapping from command to
            // payload has to happen in the caller.
            get { return this._command; }
            set { this._command = value; }
        }

        /// <summary>
        /// Holds the serial number echoed in the reply. It is a plain int with no range check, so
        /// negative values and zero are stored and sent as given.
        /// </summary>
        private int _serial;
        /// <summary>
        /// Field number 2, varint encoded. For serial = 300 the bytes are 0x10 (key, (2 &lt;&lt; 3)
        /// | 0) followed by 0xAC 0x02. TwosComplement does not zig-zag negatives, so serial = -1
        /// becomes a ten-byte varint. If the bytes hold key 2 twice, the later value replaces the
        /// earlier one.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = "serial", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int serial
        {
            // Plain read of the backing field. Reading before any assignment gives 0, the same
            // value a decoded reply carries when the sender wrote 0.
            get { return this._serial; }
            set { this._serial = value; }
        }

        /// <summary>
        /// Holds the outcome code of the reply as a Response.Result. Like command, it starts at the
        /// type's default value, and that default is written on the wire rather than skipped.
        /// </summary>
        private Response.Result _result;
        /// <summary>
        /// IsRequired = true makes protobuf-net write this field even when it equals its default. A
        /// reply whose result is the zero value therefore still carries the key 0x18 ((3 &lt;&lt;
        /// 3) | 0) and a 0x00 byte. Without this flag, the zero value would be left off.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name = "result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Response.Result result
        {
            get { return this._result; }
            set { this._result = value; }
        }

        /// <summary>
        /// First of the optional payload slots. Each slot follows the same pattern: a
        /// reference-typed backing field starting at null, a ProtoMember with IsRequired = false,
        /// and DefaultValue(null). A null slot produces no bytes at all. A non-null but empty
        /// object still produces its key and a zero length, so a reader can tell "sent empty" from
        /// "not sent".
        /// </summary>
        private Response.LoginUser _login_user = null;
        /// <summary>
        /// The large field number costs key space. With wire type 2 for an embedded message, the
        /// key is (11000003 &lt;&lt; 3) | 2 = 88000026. That value needs 27 bits, so it is a
        /// four-byte varint, against one byte for fields 1 to 3. The payload then follows as a
        /// length prefix and the nested message bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(11000003, IsRequired = false, Name = "login_user", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.LoginUser))]
        public Response.LoginUser login_user
        {
            // Returns the same instance that was stored, not a copy, so changes made through this
            // reference change what this Response will serialize.
            get { return this._login_user; }
            // The setter takes any value, including null, and does no checks. Assigning null is
            // how a caller removes this payload from an outgoing reply.
            set { this._login_user = value; }
        }

        /// <summary>
        /// Field numbers among the payloads are unique but not declared in ascending order. The
        /// number, not the position in this file, is what identifies the value on the wire, so
        /// members can be reordered here without changing the format.
        /// </summary>
        private Response.GetUserInfo _get_user_info = null;
        [global::ProtoBuf.ProtoMemberAttribute(11000101, IsRequired = false, Name = "get_user_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.GetUserInfo))]
        public Response.GetUserInfo get_user_info
        {
            get { return this._get_user_info; }
            set { this._get_user_info = value; }
        }

        /// <summary>
        /// Payload for field 11000102. Like every slot, it is independent of the others: nothing
        /// stops several payloads from being set on one Response, and all non-null ones are
        /// written.
        /// </summary>
        private Response.GetInventory _get_inventory = null;
        [global::ProtoBuf.ProtoMemberAttribute(11000102, IsRequired = false, Name = "get_inventory", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.GetInventory))]
        public Response.GetInventory get_inventory
        {
            get { return this._get_inventory; }
            set { this._get_inventory = value; }
        }

        /// <summary>
        /// Slots whose numbers sit close together (11000105, 11000106, 11000107 here and below) are
        /// still separate keys. A reader that knows only some of them decodes the ones it knows and
        /// treats the rest as unknown fields rather than failing on them.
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

        /// <summary>
        /// Field 11000103 comes after 11000107 in the file, yet it belongs between 11000102 and
        /// 11000105 numerically. Any new slot must pick a number not already used anywhere in this
        /// class, because two members claiming one number would make the same wire key ambiguous.
        /// </summary>
        private Response.GetTeamList _get_team_list = null;
        [global::ProtoBuf.ProtoMemberAttribute(11000103, IsRequired = false, Name = "get_team_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.GetTeamList))]
        public Response.GetTeamList get_team_list
        {
            get { return this._get_team_list; }
            set { this._get_team_list = value; }
        }

        /// <summary>
        /// DataFormat.Default on a reference-typed member tells protobuf-net to encode the value as
        /// a length-prefixed embedded message. The DefaultValue(default(Response.TeamSetting))
        /// attribute evaluates to null and agrees with the field initializer.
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
        /// Field 16020003 is declared before 16020001 and 16020002. Only the numbers matter for
        /// encoding, so this file order has no effect on the bytes.
        /// </summary>
        private Response.ClearStageList _clear_stage_list = null;
        [global::ProtoBuf.ProtoMemberAttribute(16020003, IsRequired = false, Name = "clear_stage_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.ClearStageList))]
        public Response.ClearStageList clear_stage_list
        {
            get { return this._clear_stage_list; }
            set { this._clear_stage_list = value; }
        }

        /// <summary>
        /// When decoding, protobuf-net assigns this property only if field 16020001 appears in the
        /// input. Otherwise the initializer's null remains, so callers must null-check before
        /// dereferencing.
        /// </summary>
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

        /// <summary>
        /// The Name argument gives the field its schema name. Only the number reaches the wire, so
        /// renaming the C# property alone does not break existing peers, while changing the number
        /// does.
        /// </summary>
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

        /// <summary>
        /// Payload for field 13010009. Its getter and setter behave like every other slot's and add
        /// no defaulting: reading an unset slot yields null, never a fresh empty object.
        /// </summary>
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

        /// <summary>
        /// Field 13030001 begins a cluster of numbers (13030001, 13030002, 13030005, 13030009) that
        /// are not consecutive. Gaps in field numbers are allowed in protobuf and cost nothing on
        /// the wire.
        /// </summary>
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

        /// <summary>
        /// Because the backing field starts null and the property has no lazy creation, a caller
        /// that wants to send this payload must construct a Response.EquipItemAllRelease and assign
        /// it before serializing.
        /// </summary>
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

        /// <summary>
        /// Key for this slot is (16040001 &lt;&lt; 3) | 2 = 128320010, which needs 27 bits and so
        /// is still a four-byte varint, the same size as the keys in the 11000000 range.
        /// </summary>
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

        private Response.WaveRankingList _wave_ranking_list = null;
        [global::ProtoBuf.ProtoMemberAttribute(16040008, IsRequired = false, Name = "wave_ranking_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.WaveRankingList))]
        public Response.WaveRankingList wave_ranking_list
        {
            get { return this._wave_ranking_list; }
            set { this._wave_ranking_list = value; }
        }

        /// <summary>
        /// The Name value "wave_guage_reward" must stay exactly as written for any schema generated
        /// from these attributes to keep matching. The field is still identified on the wire only
        /// by 16040006.
        /// </summary>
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
        /// Field 12010013 is one of the few numbers in the 12000000 range, which is interleaved in
        /// this file with 13000000 and 16000000 numbers. Their interleaving has no effect on the
        /// encoding.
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

        /// <summary>
        /// On a reply that decodes this slot, the nested message is built from only the bytes
        /// inside its length prefix. Extra bytes from other slots cannot spill into it.
        /// </summary>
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

        /// <summary>
        /// Like every optional slot, this one is left out entirely when null. Serializing a
        /// Response where only command, serial and result are set therefore produces just the three
        /// short scalar fields.
        /// </summary>
        private Response.ChangeNickName _change_nick_name = null;
        [global::ProtoBuf.ProtoMemberAttribute(12010010, IsRequired = false, Name = "change_nick_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.ChangeNickName))]
        public Response.ChangeNickName change_nick_name
        {
            get { return this._change_nick_name; }
            set { this._change_nick_name = value; }
        }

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

        /// <summary>
        /// Field 12020002 and the post-related slots 12020001 and 12020003 are declared in three
        /// different places in this file. A search by number, not by position, is needed to find
        /// the numbers already taken in a range.
        /// </summary>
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

        /// <summary>
        /// The three slots starting here use 16060001 to 16060003 consecutively. Any addition to
        /// this group has to start at 16060004 or another free number, not reuse one of these.
        /// </summary>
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
        /// Field 16070003 is declared before 16070001 and 16070002. Numbers in this 16070000 group
        /// run up to 16070007 further down, all unique.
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

        /// <summary>
        /// Payload for field 12030001. No member in this class reacts when it is set. The property
        /// only stores the reference, so any behavior tied to this payload lives with the caller.
        /// </summary>
        private Response.GetEventList _get_event_list = null;
        [global::ProtoBuf.ProtoMemberAttribute(12030001, IsRequired = false, Name = "get_event_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.GetEventList))]
        public Response.GetEventList get_event_list
        {
            get { return this._get_event_list; }
            set { this._get_event_list = value; }
        }

        private Response.GuildDetailInfo _guild_detail_info = null;
        [global::ProtoBuf.ProtoMemberAttribute(18020004, IsRequired = false, Name = "guild_detail_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.GuildDetailInfo))]
        public Response.GuildDetailInfo guild_detail_info
        {
            get { return this._guild_detail_info; }
            set { this._guild_detail_info = value; }
        }

        /// <summary>
        /// Key for this slot is (16070005 &lt;&lt; 3) | 2 = 128560042, a four-byte varint. The full
        /// cost of a non-null slot is that key plus a length varint plus the nested message bytes.
        /// </summary>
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
        /// 19000001 is the highest number here. protobuf field numbers may reach 536870911, and the
        /// reserved block 19000 to 19999 lies far below this value, so the number is valid.
        /// (19000001 &lt;&lt; 3) | 2 = 152000010 needs 28 bits, which still fits in a four-byte
        /// varint.
        /// </summary>
        private Response.BuyShop _buy_shop = null;
        [global::ProtoBuf.ProtoMemberAttribute(19000001, IsRequired = false, Name = "buy_shop", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.BuyShop))]
        public Response.BuyShop buy_shop
        {
            get { return this._buy_shop; }
            set { this._buy_shop = value; }
        }

        /// <summary>
        /// Number 12010011 belongs with 12010010 and 12010013 earlier in the file. Those three
        /// numbers plus 12010002 and 12010004 are the 12010000 numbers used so far.
        /// </summary>
        private Response.AddPlayerSkill _add_player_skill = null;
        [global::ProtoBuf.ProtoMemberAttribute(12010011, IsRequired = false, Name = "add_player_skill", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.AddPlayerSkill))]
        public Response.AddPlayerSkill add_player_skill
        {
            get { return this._add_player_skill; }
            set { this._add_player_skill = value; }
        }

        /// <summary>
        /// At 11000002 this is the lowest payload number, yet it is declared near the end. With
        /// protobuf-net's attribute model, the position has no effect and only the number
        /// identifies it.
        /// </summary>
        private Response.CheckUpdate _check_update = null;
        [global::ProtoBuf.ProtoMemberAttribute(11000002, IsRequired = false, Name = "check_update", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.CheckUpdate))]
        public Response.CheckUpdate check_update
        {
            get { return this._check_update; }
            set { this._check_update = value; }
        }

        /// <summary>
        /// Number 12020003 completes the run 12020001 to 12020003. The slot starts null and is
        /// written only when a caller assigns a Response.GetPostChoiceItem.
        /// </summary>
        private Response.GetPostChoiceItem _get_post_choice_item = null;
        [global::ProtoBuf.ProtoMemberAttribute(12020003, IsRequired = false, Name = "get_post_choice_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.GetPostChoiceItem))]
        public Response.GetPostChoiceItem get_post_choice_item
        {
            get { return this._get_post_choice_item; }
            set { this._get_post_choice_item = value; }
        }

        /// <summary>
        /// Field 18010001 pairs numerically with 18010002 at the end of the class. 18020004 is used
        /// by guild_detail_info above.
        /// </summary>
        private Response.CreateGuild _create_guild = null;
        [global::ProtoBuf.ProtoMemberAttribute(18010001, IsRequired = false, Name = "create_guild", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.CreateGuild))]
        public Response.CreateGuild create_guild
        {
            get { return this._create_guild; }
            set { this._create_guild = value; }
        }

        /// <summary>
        /// Decoding a message that contains none of the optional numbers leaves this and every
        /// other slot null. In that case only command, serial and result carry information.
        /// </summary>
        private Response.GetProfileInfo _get_profile_info = null;
        [global::ProtoBuf.ProtoMemberAttribute(12010004, IsRequired = false, Name = "get_profile_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.GetProfileInfo))]
        public Response.GetProfileInfo get_profile_info
        {
            get { return this._get_profile_info; }
            set { this._get_profile_info = value; }
        }

        /// <summary>
        /// Last declared slot. A new payload follows the same three-part pattern: a
        /// null-initialized backing field, a ProtoMember with an unused number, IsRequired = false
        /// and DataFormat.Default, and a DefaultValue(default(T)) attribute.
        /// </summary>
        private Response.GetGuildInfo _get_guild_info = null;
        [global::ProtoBuf.ProtoMemberAttribute(18010002, IsRequired = false, Name = "get_guild_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Response.GetGuildInfo))]
        public Response.GetGuildInfo get_guild_info
        {
            get { return this._get_guild_info; }
            // Stores the reference unchanged. Setting it to null before serializing drops field
            // 18010002 from the output.
            set { this._get_guild_info = value; }
        }


    }
  
}
