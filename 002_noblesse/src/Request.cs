/*
 * Defines the Request message that protobuf-net converts to and from the protobuf binary format.
 * It has a fixed header of command, serial and session_id under tags 1 to 3, followed by many
 * optional sub-message payloads, each under its own tag. When a Request is serialized, the header
 * fields are written, then every non-null payload member that carries a ProtoMember attribute is
 * written as a length-prefixed block keyed by its tag. The properties only pass values to and from
 * private fields, with no validation and no link between members. A caller fills in the header and
 * whichever payloads it needs, and nothing in the accessors limits a request to one payload.
 */
namespace noblesse
{
    [global::ProtoBuf.ProtoContract(Name = @"Request")]
    public partial class Request : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net creates instances through this parameterless constructor while
        /// deserializing, so it must stay. Fields start at their defaults: command and serial are
        /// zero and every reference-typed member is null.
        /// </summary>
        public Request() {}

        // member variables
        private Command _command;
        /// <summary>
        /// Tags 1 to 3 form the fixed header that every request carries. IsRequired makes
        /// protobuf-net write these members even at their default, so a zero command still goes on
        /// the wire. Only the tag number identifies a field in the binary format; the Name string
        /// does not. Renumbering a field breaks compatibility with peers built from the old schema,
        /// while renaming the property does not.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"command", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Command command 
        {
            // Returns the stored enum without checking it. A Command variable can hold any int
            // cast to it, not only its named members.
            get { return _command; }
            // Stores the value without checking it. The serializer reads it for tag 1 with varint
            // wire type, which gives key 1 × 8 + 0 = 8, a single byte.
            set {_command = value;}
        }

        /// <summary>
        /// A plain int, so the whole range from -2,147,483,648 to 2,147,483,647 is accepted.
        /// Nothing in this class generates or advances it.
        /// </summary>
        private int _serial;
        /// <summary>
        /// TwosComplement encodes the int as a plain varint. A value from 0 to 127 takes one byte,
        /// but a negative serial such as -1 is sign-extended to 64 bits and always takes 10 bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"serial", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int serial
        {
            // Neither accessor touches command or session_id, so the three header fields can be
            // set in any order before serialization.
            get { return _serial; }
            // Tag 2 with varint wire type gives key 2 × 8 + 0 = 16. A serial of 300 then takes 2
            // bytes after that key, because 128 to 16,383 needs two 7-bit groups.
            set { _serial = value; }
        }

        /// <summary>
        /// This travels as a length-prefixed byte block. An empty array is written as a zero length
        /// prefix with no payload bytes.
        /// </summary>
        private byte[] _session_id;
        /// <summary>
        /// Tag 3 with length-delimited wire type gives key 3 × 8 + 2 = 26. A 16-byte session id
        /// costs 1 key byte, 1 length byte and 16 payload bytes, 18 in all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"session_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] session_id
        {
            // Returns the array reference itself, not a copy. Writing into the returned array
            // changes this request's session id as well.
            get { return _session_id; }
            // Keeps the caller's array reference. Changes the caller makes to that array later are
            // what gets serialized.
            set { _session_id = value; }
        }

        /// <summary>
        /// From here on, each member is an optional sub-message under its own tag.
        /// DefaultValue(default(T)) is null for these reference types, and a null member is left
        /// out of the output entirely, so only the payloads that are actually set add bytes. All
        /// payload tags are eight-digit numbers, well below the protobuf limit of 536,870,911. Tag
        /// 11000001 gives a field key of 11000001 × 8 + 2 = 88000010, which needs a 4-byte varint
        /// instead of the 1 byte used by tags 1 to 3.
        /// </summary>
        private CheckVersion _check_version = null;
        /// <summary>
        /// Key 88000010 takes 4 bytes. A set check_version therefore costs 4 key bytes, a length
        /// prefix, and the encoded size of the CheckVersion sub-message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11000001, IsRequired = false, Name=@"check_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CheckVersion))]
        public CheckVersion check_version
        {
            // Returns null until a caller, or the deserializer on reading tag 11000001, assigns a
            // CheckVersion instance.
            get { return _check_version; }
            // Assigning null leaves this payload out of the next serialization. Assigning an
            // instance adds it without clearing any other payload already set.
            set { _check_version = value; }
        }

        /// <summary>
        /// Every tag in this class must stay unique. protobuf-net refuses to build a model in which
        /// two members share a number.
        /// </summary>
        private LoginUser _login_user = null;
        /// <summary>
        /// The key is 11000003 × 8 + 2 = 88000026. No attributed member takes 11000002, so that
        /// number sits between check_version and login_user.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11000003, IsRequired = false, Name=@"login_user", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(LoginUser))]
        public LoginUser login_user
        {
            get { return _login_user; }
            // Assigning here does not clear check_version or register_user, so a request can carry
            // several login-group payloads at once, and every one that is set gets written.
            set { _login_user = value; }
        }

        /// <summary>
        /// Initializing to null matches the default every reference field already gets, so the
        /// initializer changes nothing at run time. The same holds for each payload field below.
        /// </summary>
        private RegisterUser _register_user = null;
        /// <summary>
        /// Completes the 1100000x group with check_version (11000001) and login_user (11000003). At
        /// 11000004 it is the highest of the three.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11000004, IsRequired = false, Name=@"register_user", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(RegisterUser))]
        public RegisterUser register_user
        {
            get { return _register_user; }
            set { _register_user = value; }
        }

        /// <summary>
        /// This tag starts with 12 while the login-related tags above start with 11. The numbers
        /// need not follow declaration order, and the encoder writes fields in tag order no matter
        /// where the members are declared.
        /// </summary>
        private WithDrawUser _with_draw_user = null;
        /// <summary>
        /// The key is 12010007 × 8 + 2 = 96080058, still a 4-byte varint. This member belongs to
        /// the 1201xxxx group, which also holds visit_user, profile_memo, change_nick_name and the
        /// player skill members.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12010007, IsRequired = false, Name=@"with_draw_user", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(WithDrawUser))]
        public WithDrawUser with_draw_user
        {
            get { return _with_draw_user; }
            set { _with_draw_user = value; }
        }

        private GetInventory _get_inventory = null;
        /// <summary>
        /// 11000102 starts with 11 but sits apart from the 1100000x login tags. Its key 11000102 ×
        /// 8 + 2 = 88000818 also takes 4 bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11000102, IsRequired = false, Name=@"get_inventory", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(GetInventory))]
        public GetInventory get_inventory
        {
            get { return _get_inventory; }
            set { _get_inventory = value; }
        }

        /// <summary>
        /// The 1301xxxx block is split across the class. A new member must not reuse a number
        /// already taken further down, such as 13010009 for delete_team_all.
        /// </summary>
        private TeamSetting _team_setting = null;
        /// <summary>
        /// The key is 13010008 × 8 + 2 = 104080066. Together with delete_team_all's 13010009, it
        /// ends the 1301xxxx group of attributed members.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13010008, IsRequired = false, Name=@"team_setting", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(TeamSetting))]
        public TeamSetting team_setting
        {
            get { return _team_setting; }
            set { _team_setting = value; }
        }

        private StartStoryStage _start_story_stage = null;
        /// <summary>
        /// Opens the 1602xxxx stage group. The key 16020001 × 8 + 2 = 128160010 is below
        /// 268,435,455, so it still fits in 4 bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16020001, IsRequired = false, Name=@"start_story_stage", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(StartStoryStage))]
        public StartStoryStage start_story_stage
        {
            get { return _start_story_stage; }
            set { _start_story_stage = value; }
        }

        private EndStoryStage _end_story_stage = null;
        /// <summary>
        /// Paired with start_story_stage by consecutive tags, 16020001 and 16020002. The same
        /// start-then-end numbering, ending in 1 and 2, appears for the daily, wave, tower and
        /// secret dungeon members and for PvP.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16020002, IsRequired = false, Name=@"end_story_stage", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(EndStoryStage))]
        public EndStoryStage end_story_stage
        {
            get { return _end_story_stage; }
            set { _end_story_stage = value; }
        }

        /// <summary>
        /// The tags 16020001, 16020002 and 16020003 are consecutive. Any new number in this range
        /// must skip 16020006, 16020011 and 16020012, which are used later.
        /// </summary>
        private ClearStageList _clear_stage_list = null;
        [global::ProtoBuf.ProtoMember(16020003, IsRequired = false, Name=@"clear_stage_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ClearStageList))]
        public ClearStageList clear_stage_list
        {
            get { return _clear_stage_list; }
            set { _clear_stage_list = value; }
        }

        private ItemLock _item_lock = null;
        /// <summary>
        /// Opens the 1302xxxx item group at 13020001. sell_item, declared further down, takes
        /// 13020002.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13020001, IsRequired = false, Name=@"item_lock", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ItemLock))]
        public ItemLock item_lock
        {
            get { return _item_lock; }
            set { _item_lock = value; }
        }

        private DeleteTeamAll _delete_team_all = null;
        /// <summary>
        /// Declared after item_lock, but its tag 13010009 belongs with team_setting's 13010008 in
        /// the 1301xxxx group, not with the 1302xxxx item tags.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13010009, IsRequired = false, Name=@"delete_team_all", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(DeleteTeamAll))]
        public DeleteTeamAll delete_team_all
        {
            get { return _delete_team_all; }
            set { _delete_team_all = value; }
        }

        /// <summary>
        /// hero_compose (13010001) is declared below this member but has a lower tag, so
        /// declaration order here says nothing about wire order.
        /// </summary>
        private HeroEnchant _hero_enchant = null;
        /// <summary>
        /// The attributed 1301xxxx members use 13010001 to 13010003 and 13010006 to 13010009. No
        /// attributed member here takes 13010004 or 13010005.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13010002, IsRequired = false, Name=@"hero_enchant", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(HeroEnchant))]
        public HeroEnchant hero_enchant
        {
            get { return _hero_enchant; }
            set { _hero_enchant = value; }
        }

        private HeroCompose _hero_compose = null;
        [global::ProtoBuf.ProtoMember(13010001, IsRequired = false, Name=@"hero_compose", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(HeroCompose))]
        public HeroCompose hero_compose
        {
            get { return _hero_compose; }
            set { _hero_compose = value; }
        }

        private HeroEvolution _hero_evolution = null;
        /// <summary>
        /// The key is 13010003 × 8 + 2 = 104080026. It follows hero_compose and hero_enchant
        /// directly in tag order, even though declaration order here differs.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13010003, IsRequired = false, Name=@"hero_evolution", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(HeroEvolution))]
        public HeroEvolution hero_evolution
        {
            get { return _hero_evolution; }
            set { _hero_evolution = value; }
        }

        private HeroTranscend _hero_transcend = null;
        /// <summary>
        /// Jumps from hero_evolution's 13010003 to 13010006. hero_wake continues with 13010007.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13010006, IsRequired = false, Name=@"hero_transcend", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(HeroTranscend))]
        public HeroTranscend hero_transcend
        {
            get { return _hero_transcend; }
            set { _hero_transcend = value; }
        }

        private HeroWake _hero_wake = null;
        [global::ProtoBuf.ProtoMember(13010007, IsRequired = false, Name=@"hero_wake", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(HeroWake))]
        public HeroWake hero_wake
        {
            get { return _hero_wake; }
            set { _hero_wake = value; }
        }

        private EquipItem _equip_item = null;
        /// <summary>
        /// Opens the 1303xxxx equipment group. The attributed members in it use 13030001, 13030002,
        /// 13030005 and 13030009.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13030001, IsRequired = false, Name=@"equip_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(EquipItem))]
        public EquipItem equip_item
        {
            get { return _equip_item; }
            set { _equip_item = value; }
        }

        private EnchantEquipItem _enchant_equip_item = null;
        [global::ProtoBuf.ProtoMember(13030002, IsRequired = false, Name=@"enchant_equip_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(EnchantEquipItem))]
        public EnchantEquipItem enchant_equip_item
        {
            get { return _enchant_equip_item; }
            set { _enchant_equip_item = value; }
        }

        private EvolutionEquipItem _evolution_equip_item = null;
        /// <summary>
        /// 13030005 follows enchant_equip_item's 13030002 with 13030003 and 13030004 not taken by
        /// any attributed member.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13030005, IsRequired = false, Name=@"evolution_equip_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(EvolutionEquipItem))]
        public EvolutionEquipItem evolution_equip_item
        {
            get { return _evolution_equip_item; }
            set { _evolution_equip_item = value; }
        }

        private EquipItemAllRelease _equip_item_all_release = null;
        /// <summary>
        /// The highest attributed tag in the 1303xxxx group. Its key is 13030009 × 8 + 2 =
        /// 104240074.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13030009, IsRequired = false, Name=@"equip_item_all_release", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(EquipItemAllRelease))]
        public EquipItemAllRelease equip_item_all_release
        {
            get { return _equip_item_all_release; }
            set { _equip_item_all_release = value; }
        }

        private StartDailyDungeon _start_daily_dungeon = null;
        /// <summary>
        /// The 1603xxxx daily dungeon group has only this tag and end_daily_dungeon's 16030002
        /// among the attributed members.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16030001, IsRequired = false, Name=@"start_daily_dungeon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(StartDailyDungeon))]
        public StartDailyDungeon start_daily_dungeon
        {
            get { return _start_daily_dungeon; }
            set { _start_daily_dungeon = value; }
        }

        private EndDailyDungeon _end_daily_dungeon = null;
        [global::ProtoBuf.ProtoMember(16030002, IsRequired = false, Name=@"end_daily_dungeon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(EndDailyDungeon))]
        public EndDailyDungeon end_daily_dungeon
        {
            get { return _end_daily_dungeon; }
            set { _end_daily_dungeon = value; }
        }

        private StartWaveDungeon _start_wave_dungeon = null;
        /// <summary>
        /// Opens the 1604xxxx wave group. The key 16040001 × 8 + 2 = 128320010 needs 4 bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16040001, IsRequired = false, Name=@"start_wave_dungeon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(StartWaveDungeon))]
        public StartWaveDungeon start_wave_dungeon
        {
            get { return _start_wave_dungeon; }
            set { _start_wave_dungeon = value; }
        }

        private EndWaveDungeon _end_wave_dungeon = null;
        [global::ProtoBuf.ProtoMember(16040002, IsRequired = false, Name=@"end_wave_dungeon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(EndWaveDungeon))]
        public EndWaveDungeon end_wave_dungeon
        {
            get { return _end_wave_dungeon; }
            set { _end_wave_dungeon = value; }
        }

        private WaveDungeonInfo _wave_dungeon_info = null;
        /// <summary>
        /// 16040004 follows end_wave_dungeon's 16040002, leaving 16040003 between them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16040004, IsRequired = false, Name=@"wave_dungeon_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(WaveDungeonInfo))]
        public WaveDungeonInfo wave_dungeon_info
        {
            get { return _wave_dungeon_info; }
            set { _wave_dungeon_info = value; }
        }

        private WaveRankingList _wave_ranking_list = null;
        /// <summary>
        /// The 1604xxxx tags in use are 16040001, 16040002, 16040004, 16040008 and 16040010.
        /// Numbers in the gaps are free only if no other peer still assigns them to something else.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16040008, IsRequired = false, Name=@"wave_ranking_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(WaveRankingList))]
        public WaveRankingList wave_ranking_list
        {
            get { return _wave_ranking_list; }
            set { _wave_ranking_list = value; }
        }

        private InvenExtend _inven_extend = null;
        /// <summary>
        /// At 12010013 this is the highest tag in the 1201xxxx group among the attributed members.
        /// It is declared between the wave and item members, so declaration order does not track
        /// groups.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12010013, IsRequired = false, Name=@"inven_extend", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(InvenExtend))]
        public InvenExtend inven_extend
        {
            get { return _inven_extend; }
            set { _inven_extend = value; }
        }

        private SellItem _sell_item = null;
        /// <summary>
        /// Second tag in the item group after item_lock. The key 13020002 × 8 + 2 = 104160018 is
        /// written only when a SellItem is assigned.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13020002, IsRequired = false, Name=@"sell_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(SellItem))]
        public SellItem sell_item
        {
            get { return _sell_item; }
            set { _sell_item = value; }
        }

        private StartTowerDungeon _start_tower_dungeon = null;
        /// <summary>
        /// Opens the 1605xxxx tower group with the key 16050001 × 8 + 2 = 128400010.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16050001, IsRequired = false, Name=@"start_tower_dungeon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(StartTowerDungeon))]
        public StartTowerDungeon start_tower_dungeon
        {
            get { return _start_tower_dungeon; }
            set { _start_tower_dungeon = value; }
        }

        private EndTowerDungeon _end_tower_dungeon = null;
        [global::ProtoBuf.ProtoMember(16050002, IsRequired = false, Name=@"end_tower_dungeon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(EndTowerDungeon))]
        public EndTowerDungeon end_tower_dungeon
        {
            get { return _end_tower_dungeon; }
            set { _end_tower_dungeon = value; }
        }

        /// <summary>
        /// The wire name and the property name match here, but only the tag 12010010 has to agree
        /// with the peer's schema.
        /// </summary>
        private ChangeNickName _change_nick_name = null;  
        [global::ProtoBuf.ProtoMember(12010010, IsRequired = false, Name=@"change_nick_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ChangeNickName))]
        public ChangeNickName change_nick_name
        {
            get { return _change_nick_name; }
            set { _change_nick_name = value; }
        }

        private GetFriendList _get_friend_list = null;
        /// <summary>
        /// Opens the 1207xxxx friend group. get_friend_list, find_friend_name, friend_command and
        /// send_friend_point take 12070001 to 12070004 with no gap.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12070001, IsRequired = false, Name=@"get_friend_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(GetFriendList))]
        public GetFriendList get_friend_list
        {
            get { return _get_friend_list; }
            set { _get_friend_list = value; }
        }

        private FindFriendName _find_friend_name = null;
        [global::ProtoBuf.ProtoMember(12070002, IsRequired = false, Name=@"find_friend_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(FindFriendName))]
        public FindFriendName find_friend_name
        {
            get { return _find_friend_name; }
            set { _find_friend_name = value; }
        }

        private FriendCommand _friend_command = null;
        [global::ProtoBuf.ProtoMember(12070003, IsRequired = false, Name=@"friend_command", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(FriendCommand))]
        public FriendCommand friend_command
        {
            get { return _friend_command; }
            set { _friend_command = value; }
        }

        private VisitUser _visit_user = null;
        /// <summary>
        /// 12010002 is the lowest attributed tag in the 1201xxxx group. It is declared between
        /// friend_command (12070003) and send_friend_point (12070004).
        /// </summary>
        [global::ProtoBuf.ProtoMember(12010002, IsRequired = false, Name=@"visit_user", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(VisitUser))]
        public VisitUser visit_user
        {
            get { return _visit_user; }
            set { _visit_user = value; }
        }

        private SendFriendPoint _send_friend_point = null;
        /// <summary>
        /// Completes the consecutive friend tags at 12070004. Its key 12070004 × 8 + 2 = 96560034
        /// takes 4 bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12070004, IsRequired = false, Name=@"send_friend_point", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(SendFriendPoint))]
        public SendFriendPoint send_friend_point
        {
            get { return _send_friend_point; }
            set { _send_friend_point = value; }
        }

        private GetPostItem _get_post_item = null;
        /// <summary>
        /// Opens the 1202xxxx post group. get_post_choice_item takes 12020003 further down, and
        /// 12020002 is taken by no attributed member.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12020001, IsRequired = false, Name=@"get_post_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(GetPostItem))]
        public GetPostItem get_post_item
        {
            get { return _get_post_item; }
            set { _get_post_item = value; }
        }

        private StartSecretDungeon _start_secret_dungeon = null;
        /// <summary>
        /// Opens the 1606xxxx secret dungeon group, with end_secret_dungeon at 16060002.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16060001, IsRequired = false, Name=@"start_secret_dungeon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(StartSecretDungeon))]
        public StartSecretDungeon start_secret_dungeon
        {
            get { return _start_secret_dungeon; }
            set { _start_secret_dungeon = value; }
        }

        private EndSecretDungeon _end_secret_dungeon = null;
        [global::ProtoBuf.ProtoMember(16060002, IsRequired = false, Name=@"end_secret_dungeon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(EndSecretDungeon))]
        public EndSecretDungeon end_secret_dungeon
        {
            get { return _end_secret_dungeon; }
            set { _end_secret_dungeon = value; }
        }

        private ProfileMemo _profile_memo = null;   
        /// <summary>
        /// Takes 12010003, right after visit_user's 12010002. get_profile_info continues the run at
        /// 12010004.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12010003, IsRequired = false, Name=@"profile_memo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ProfileMemo))]
        public ProfileMemo profile_memo
        {
            get { return _profile_memo; }
            set { _profile_memo = value; }
        }

        /// <summary>
        /// The 1607xxxx tags 16070001, 16070002 and 16070004 appear here, and 16070003 is used
        /// further down by friend_ship_fight.
        /// </summary>
        private StartPVP _start_pvp = null;
        [global::ProtoBuf.ProtoMember(16070001, IsRequired = false, Name=@"start_pvp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(StartPVP))]
        public StartPVP start_pvp
        {
            get { return _start_pvp; }
            set { _start_pvp = value; }
        }

        private EndPVP _end_pvp = null;
        [global::ProtoBuf.ProtoMember(16070002, IsRequired = false, Name=@"end_pvp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(EndPVP))]
        public EndPVP end_pvp
        {
            get { return _end_pvp; }
            set { _end_pvp = value; }
        }

        private GetPvpList _get_pvp_list = null;
        /// <summary>
        /// 16070004 follows end_pvp's 16070002 with a gap at 16070003.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16070004, IsRequired = false, Name=@"get_pvp_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(GetPvpList))]
        public GetPvpList get_pvp_list
        {
            get { return _get_pvp_list; }
            set { _get_pvp_list = value; }
        }

        /// <summary>
        /// The 1802xxxx guild tags are scattered through the class. In this group, 18020018 is the
        /// highest tag in use.
        /// </summary>
        private GuildMemberMsgEdit _guild_member_msg_edit = null;
        [global::ProtoBuf.ProtoMember(18020018, IsRequired = false, Name=@"guild_member_msg_edit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(GuildMemberMsgEdit))]
        public GuildMemberMsgEdit guild_member_msg_edit
        {
            get { return _guild_member_msg_edit; }
            set { _guild_member_msg_edit = value; }
        }

        private GuildDetailInfo _guild_detail_info = null;
        /// <summary>
        /// Among the attributed guild members, the 1802xxxx tags in use are 18020001, 003, 004, 007
        /// to 012, 014 and 018.
        /// </summary>
        [global::ProtoBuf.ProtoMember(18020004, IsRequired = false, Name=@"guild_detail_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(GuildDetailInfo))]
        public GuildDetailInfo guild_detail_info
        {
            get { return _guild_detail_info; }
            set { _guild_detail_info = value; }
        }

        /// <summary>
        /// Shop tags start at 19000001, and package_item_shop takes 19000002.
        /// </summary>
        private BuyShop _buy_shop = null;
        [global::ProtoBuf.ProtoMember(19000001, IsRequired = false, Name=@"buy_shop", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(BuyShop))]
        public BuyShop buy_shop
        {
            get { return _buy_shop; }
            set { _buy_shop = value; }
        }

        private AddPlayerSkill _add_player_skill = null;
        /// <summary>
        /// Takes 12010011. change_player_skill, declared next, takes 12010012, so the two are
        /// adjacent both in tag and in declaration order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12010011, IsRequired = false, Name=@"add_player_skill", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(AddPlayerSkill))]
        public AddPlayerSkill add_player_skill
        {
            get { return _add_player_skill; }
            set { _add_player_skill = value; }
        }

        private ChangePlayerSkill _change_player_skill = null;
        [global::ProtoBuf.ProtoMember(12010012, IsRequired = false, Name=@"change_player_skill", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ChangePlayerSkill))]
        public ChangePlayerSkill change_player_skill
        {
            get { return _change_player_skill; }
            set { _change_player_skill = value; }
        }

        private GetPostChoiceItem _get_post_choice_item = null;
        /// <summary>
        /// Second member of the 1202xxxx post group, two steps above get_post_item's 12020001.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12020003, IsRequired = false, Name=@"get_post_choice_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(GetPostChoiceItem))]
        public GetPostChoiceItem get_post_choice_item
        {
            get { return _get_post_choice_item; }
            set { _get_post_choice_item = value; }
        }

        private CreateGuild _create_guild = null;
        /// <summary>
        /// Opens the 1801xxxx guild group. Its key is 18010001 × 8 + 2 = 144080010, within the
        /// 4-byte range that ends at 268,435,455.
        /// </summary>
        [global::ProtoBuf.ProtoMember(18010001, IsRequired = false, Name=@"create_guild", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CreateGuild))]
        public CreateGuild create_guild
        {
            get { return _create_guild; }
            set { _create_guild = value; }
        }

        private GetProfileInfo _get_profile_info = null;
        /// <summary>
        /// Takes 12010004, the next number after profile_memo's 12010003.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12010004, IsRequired = false, Name=@"get_profile_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(GetProfileInfo))]
        public GetProfileInfo get_profile_info
        {
            get { return _get_profile_info; }
            set { _get_profile_info = value; }
        }

        private QuestReward _quest_reward = null;
        /// <summary>
        /// quest_reward (12040002) is declared before get_quest_list (12040001). On the wire,
        /// get_quest_list still comes first when both are set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12040002, IsRequired = false, Name=@"quest_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(QuestReward))]
        public QuestReward quest_reward
        {
            get { return _quest_reward; }
            set { _quest_reward = value; }
        }

        private GetQuestList _get_quest_list = null;
        /// <summary>
        /// Opens the 1204xxxx quest group at 12040001. The key is 12040001 × 8 + 2 = 96320010.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12040001, IsRequired = false, Name=@"get_quest_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(GetQuestList))]
        public GetQuestList get_quest_list
        {
            get { return _get_quest_list; }
            set { _get_quest_list = value; }
        }

        private GuildNameCheck _guild_name_check = null;
        /// <summary>
        /// 18020012 sits between guild_name_change's 18020011 and guild_notify_edit's 18020014 in
        /// tag order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(18020012, IsRequired = false, Name=@"guild_name_check", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(GuildNameCheck))]
        public GuildNameCheck guild_name_check
        {
            get { return _guild_name_check; }
            set { _guild_name_check = value; }
        }

        private FindGuildInfo _find_guild_info = null;
        /// <summary>
        /// The second 1801xxxx tag among the attributed members. 18010002 to 18010004 are taken by
        /// none of them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(18010005, IsRequired = false, Name=@"find_guild_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(FindGuildInfo))]
        public FindGuildInfo find_guild_info
        {
            get { return _find_guild_info; }
            set { _find_guild_info = value; }
        }

        private GuildJoin _guild_join = null;
        [global::ProtoBuf.ProtoMember(18020007, IsRequired = false, Name=@"guild_join", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(GuildJoin))]
        public GuildJoin guild_join
        {
            get { return _guild_join; }
            set { _guild_join = value; }
        }

        private GuildAccept _guild_accept = null;
        /// <summary>
        /// 18020001 is the lowest 1802xxxx tag among the attributed members, though it is declared
        /// well after guild_member_msg_edit and guild_detail_info.
        /// </summary>
        [global::ProtoBuf.ProtoMember(18020001, IsRequired = false, Name=@"guild_accept", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(GuildAccept))]
        public GuildAccept guild_accept
        {
            get { return _guild_accept; }
            set { _guild_accept = value; }
        }

        private GuildList _guild_list = null;
        [global::ProtoBuf.ProtoMember(18020008, IsRequired = false, Name=@"guild_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(GuildList))]
        public GuildList guild_list
        {
            get { return _guild_list; }
            set { _guild_list = value; }
        }

        private GuildChangeGrade _guild_change_grade = null;
        /// <summary>
        /// 18020003 sits between guild_accept (18020001) and guild_detail_info (18020004). 18020002
        /// is taken by no attributed member.
        /// </summary>
        [global::ProtoBuf.ProtoMember(18020003, IsRequired = false, Name=@"guild_change_grade", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(GuildChangeGrade))]
        public GuildChangeGrade guild_change_grade
        {
            get { return _guild_change_grade; }
            set { _guild_change_grade = value; }
        }

        private GuildMasterChange _guild_master_change = null;
        /// <summary>
        /// 18020009 is followed by guild_msg_edit at 18020010 and guild_name_change at 18020011, a
        /// run of three consecutive tags.
        /// </summary>
        [global::ProtoBuf.ProtoMember(18020009, IsRequired = false, Name=@"guild_master_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(GuildMasterChange))]
        public GuildMasterChange guild_master_change
        {
            get { return _guild_master_change; }
            set { _guild_master_change = value; }
        }

        private GuildMsgEdit _guild_msg_edit = null;
        [global::ProtoBuf.ProtoMember(18020010, IsRequired = false, Name=@"guild_msg_edit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(GuildMsgEdit))]
        public GuildMsgEdit guild_msg_edit
        {
            get { return _guild_msg_edit; }
            set { _guild_msg_edit = value; }
        }

        private GuildNotifyEdit _guild_notify_edit = null;
        /// <summary>
        /// 18020014 comes after guild_name_check's 18020012. 18020013 is taken by no attributed
        /// member.
        /// </summary>
        [global::ProtoBuf.ProtoMember(18020014, IsRequired = false, Name=@"guild_notify_edit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(GuildNotifyEdit))]
        public GuildNotifyEdit guild_notify_edit
        {
            get { return _guild_notify_edit; }
            set { _guild_notify_edit = value; }
        }

        private GuildNameChange _guild_name_change = null;
        [global::ProtoBuf.ProtoMember(18020011, IsRequired = false, Name=@"guild_name_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(GuildNameChange))]
        public GuildNameChange guild_name_change
        {
            get { return _guild_name_change; }
            set { _guild_name_change = value; }
        }

        /// <summary>
        /// Like the payload fields above, this starts null. Because it is private, only code inside
        /// Request, in any part of the partial class, can read or assign it. The same applies to
        /// every field declared from here on.
        /// </summary>
        private GuildEmblemChange _guild_emblem_change = null;

        private GuildMemberKick _guild_member_kick = null;

        private GuildEditJoinOption _guild_edit_join_option = null;

        /// <summary>
        /// Holds one UseCoupon reference per request instance. Nothing is shared between instances,
        /// because the field is not static.
        /// </summary>
        private UseCoupon _use_coupon = null;

        private SetTutorialLv _set_tutorial_lv = null;

        private HeroSkillEnchant _hero_skill_enchant = null;

        /// <summary>
        /// All payload fields are instance fields. Two Request objects never see each other's
        /// payloads, and the class adds no locking around the values.
        /// </summary>
        private GetLastLoginUpdate _get_last_login_update = null;
        
        
        /// <summary>
        /// The property and its wire name are story_star_reward while the type is StoryStartReward.
        /// Only the tag 16020006 ties it to the peer.
        /// </summary>
        private StoryStartReward _story_star_reward = null;

        private AccountLink _account_link = null;

        private CancelWithDrawUser _cancel_with_draw_user = null;

        private FindAccountInfo _find_account_info = null;

        private TutorialStageStart _tutorial_stage_start = null;
        
        private TutorialStageEnd _tutorial_stage_end = null;

        /// <summary>
        /// Holds a PackageItemShop reference. The existing note on buy_shop places
        /// package_item_shop at 19000002.
        /// </summary>
        private PackageItemShop _package_item_shop = null;

        private RewardPackageItem _reward_package_item = null;
        /// <summary>
        /// This member is declared directly after the one above with no blank line. Its tag is
        /// 13030010 in the equipment group.
        /// </summary>
        private EquipOptionChange _equip_option_change = null;
        /// <summary>
        /// The tag 12040003 sits between quest_reward (12040002) and event_quest_reward (12040004).
        /// </summary>
        private UseFriendSummon _use_friend_summon = null;

        /// <summary>
        /// The tag 22000001 starts with 22, which no other tag in this class uses. Its key is
        /// 22000001 × 8 + 2 = 176000010, still within a 4-byte varint, since the 4-byte range ends
        /// at 268,435,455.
        /// </summary>
        private DirectLogin _direct_login = null;

        /// <summary>
        /// Starts null like its neighbours. Its name follows the wave dungeon members above, but
        /// only code that reads this field decides its meaning.
        /// </summary>
        private WaveDungeonSave _wave_dungeon_save = null;

        private SetCollection _set_collection = null;

        private CollectionReward _collection_reward = null;

        private AccessReward _access_reward = null;

        private EventQuestReward _event_quest_reward = null;

        /// <summary>
        /// The spacing around Name = differs from the other members, but it changes nothing in the
        /// encoding.
        /// </summary>
        private GuildRaidHeroAdd _guild_raid_hero_add = null;

        /// <summary>
        /// guild_raid_start and guild_raid_end follow guild_raid_hero_add in declaration order, the
        /// same start-then-end pairing seen in the dungeon members.
        /// </summary>
        private GuildRaidStart _guild_raid_start = null;

        private GuildRaidEnd _guild_raid_end = null;

        private ConvertHeroStone _convert_hero_stone = null;

        private CombinationHero _combination_hero = null;

        /// <summary>
        /// This field and the three after it share the guild_battle_member_combat prefix or the
        /// guild_battle prefix. Each is a separate field with its own null default.
        /// </summary>
        private GuildBattleMemberCombatInfo _guild_battle_member_combat_info = null;

        private GuildBattleMemberCombatStart _guild_battle_member_combat_start = null;

        private GuildBattleMemberCombatEnd _guild_battle_member_combat_end = null;

        private GuildBattleDailyLog _guild_battle_daily_log = null;

        private HeroRemodeling _hero_remodeling = null;

        private SaveGuildBattlePosition _save_guild_battle_position = null;

        /// <summary>
        /// This member sits in the 1804xxxx range next to save_guild_battle_position (18040011),
        /// even though hero_remodeling uses 13010010.
        /// </summary>
        private RemodelingChange _remodeling_change = null;

        private WakeChange _wake_change = null;

        private FriendShipFight _friend_ship_fight = null;

        private HallOfFame _hall_of_fame = null;

        private GuildAttend _guild_attend = null;

        /// <summary>
        /// stamina_battle_start and stamina_battle_end form another start-then-end pair of separate
        /// fields, each starting null.
        /// </summary>
        private StaminaBattleStart _stamina_battle_start = null;

        private StaminaBattleEnd _stamina_battle_end = null;

        private EquipEnchantMain _equip_enchant_main = null;

        /// <summary>
        /// adventure_start and adventure_end are independent fields. Setting one does not assign or
        /// clear the other.
        /// </summary>
        private AdventureStart _adventure_start = null;

        private AdventureEnd _adventure_end = null;

        /// <summary>
        /// The 1611xxxx tags run without gaps from 16110001 to 16110005 across the next five
        /// members.
        /// </summary>
        private PowerWarfareZoneInfo _power_warfare_zone_info = null;

        private PowerWarfareCombatStart _power_warfare_combat_start = null;

        private PowerWarfareCombatEnd _power_warfare_combat_end = null;

        private ChoiceOfPowerWarfare _choice_of_power_warfare = null;

        private PowerWarfareRank _power_warfare_rank = null;

        /// <summary>
        /// Starts null and holds a CharacterDecomposition reference. Like every field here, it can
        /// only be reached from inside Request.
        /// </summary>
        private CharacterDecomposition _character_decomposition = null;

        private TranscendingLimits _transcending_limits = null;

        private UpgradeSoulWeapon _upgrade_soul_weapon = null;

        private ComposeSoulWeapon _compose_soul_weapon = null;

        private GetPostImproveItem _get_post_improve_item = null;

        /// <summary>
        /// set_hero_costume and costume_wear, declared next, are the last payload fields before the
        /// extension field.
        /// </summary>
        private SetHeroCostume _set_hero_costume = null;

        private CostumeWear _costume_wear = null;

        /// <summary>
        /// This field is declared for the IExtensible contract. Whether it holds any unknown fields
        /// depends on how GetExtensionObject is implemented for this partial class.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
    }
}
