/*
 * Defines protobuf-net contract members for the partial Response message: a long run of optional
 * sub-message properties and a nested LoginUser message. Each property wraps a private field that
 * starts as null, and protobuf-net maps it to a numeric field tag through its ProtoMember
 * attribute. On write, protobuf-net emits only the members that are not null. On read, it fills
 * only the fields found in the stream, so every other member stays null. Response and LoginUser
 * both implement IExtensible, so fields whose tags match no member are kept in a per-instance
 * extension object rather than dropped. Nothing here checks or links members to one another;
 * callers decide which ones to set.
 */
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace noblesse
{
  [global::ProtoBuf.ProtoContract(Name=@"Response")]
  public partial class Response : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Every sub-message member in Response repeats this pattern: a field defaulting to null, a tag
    /// given only in ProtoMember, and DefaultValue(null) so a null member is skipped on write. The
    /// tag number alone identifies the field in the binary stream. Renaming the property or moving
    /// it keeps the encoding unchanged. Changing the number makes data written under the old tag
    /// arrive as an unknown field instead of filling this property.
    /// </summary>
    private noblesse.Response.GetGuildMember _get_guild_member = null;
    /// <summary>
    /// A length-delimited field starts with a varint key of tag×8+2. Here that is 18010003×8+2 =
    /// 144080026, which lies between 2^21 and 2^28 and so takes four bytes. Every tag in Response
    /// falls in that same band, from 11000004 (key 88000034) up to 19000005 (key 152000042). Each
    /// present member therefore costs four key bytes, then a varint length, then its body.
    /// </summary>
    [global::ProtoBuf.ProtoMember(18010003, IsRequired = false, Name=@"get_guild_member", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.GetGuildMember get_guild_member
    {
      // Returns the stored reference itself, so changes made to the returned object alter this
      // response's content directly.
      get { return _get_guild_member; }
      // Assigning null clears the member, and it is omitted on the next serialization. Assigning
      // an object stores that same reference, so later edits through either reference are seen by
      // both.
      set { _get_guild_member = value; }
    }
    /// <summary>
    /// A new member added to Response must take a tag not already used by any other Response
    /// member. Gaps between the numbers mean nothing to the serializer.
    /// </summary>
    private noblesse.Response.GetQuestList _get_quest_list = null;
    [global::ProtoBuf.ProtoMember(12040001, IsRequired = false, Name=@"get_quest_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.GetQuestList get_quest_list
    {
      get { return _get_quest_list; }
      set { _get_quest_list = value; }
    }
    /// <summary>
    /// protobuf-net writes fields in ascending tag order, not in declaration order. Reordering
    /// these properties therefore leaves the produced bytes unchanged, while swapping two tags does
    /// not.
    /// </summary>
    private noblesse.Response.FindGuildInfo _find_guild_info = null;
    [global::ProtoBuf.ProtoMember(18010005, IsRequired = false, Name=@"find_guild_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.FindGuildInfo find_guild_info
    {
      get { return _find_guild_info; }
      set { _find_guild_info = value; }
    }
    /// <summary>
    /// If a stream carries this field twice, protobuf-net merges the second occurrence into the
    /// instance built for the first rather than replacing it. This follows the protobuf rule for
    /// embedded messages.
    /// </summary>
    private noblesse.Response.AttendReward _attend_reward = null;
    [global::ProtoBuf.ProtoMember(12040004, IsRequired = false, Name=@"attend_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.AttendReward attend_reward
    {
      get { return _attend_reward; }
      set { _attend_reward = value; }
    }
    /// <summary>
    /// A non-null but empty GuildAttend is still written as its four key bytes plus a zero length
    /// byte, five bytes in all. The reader then gets a fresh empty instance rather than null, so an
    /// empty object and a missing member are not the same on the receiving side.
    /// </summary>
    private noblesse.Response.GuildAttend _guild_attend = null;
    [global::ProtoBuf.ProtoMember(18020002, IsRequired = false, Name=@"guild_attend", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.GuildAttend guild_attend
    {
      get { return _guild_attend; }
      set { _guild_attend = value; }
    }
    private noblesse.Response.GuildList _guild_list = null;
    /// <summary>
    /// The Name given here is used when protobuf-net describes the contract as a schema. It is not
    /// part of the binary encoding, where only the tag 18020008 appears.
    /// </summary>
    [global::ProtoBuf.ProtoMember(18020008, IsRequired = false, Name=@"guild_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.GuildList guild_list
    {
      get { return _guild_list; }
      set { _guild_list = value; }
    }
    private noblesse.Response.GuildMasterChange _guild_master_change = null;
    /// <summary>
    /// DataFormat.Default on a message-typed member means length-prefixed encoding, not the group
    /// encoding. Switching it to Group would change the bytes and make the member unreadable by a
    /// peer still using the length prefix.
    /// </summary>
    [global::ProtoBuf.ProtoMember(18020009, IsRequired = false, Name=@"guild_master_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.GuildMasterChange guild_master_change
    {
      get { return _guild_master_change; }
      set { _guild_master_change = value; }
    }
    private noblesse.Response.GuildNameChange _guild_name_change = null;
    /// <summary>
    /// IsRequired = false means a stream without tag 18020011 is not an error. After reading such a
    /// stream this property is null, and a null check is the only way a caller learns the field was
    /// absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(18020011, IsRequired = false, Name=@"guild_name_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.GuildNameChange guild_name_change
    {
      get { return _guild_name_change; }
      set { _guild_name_change = value; }
    }
    /// <summary>
    /// Nothing in this class prevents several of these members from being set on one Response at
    /// the same time. Each non-null member is written independently under its own tag.
    /// </summary>
    private noblesse.Response.GuildMemberKick _guild_member_kick = null;
    [global::ProtoBuf.ProtoMember(18020017, IsRequired = false, Name=@"guild_member_kick", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.GuildMemberKick guild_member_kick
    {
      get { return _guild_member_kick; }
      set { _guild_member_kick = value; }
    }
    private noblesse.Response.GuildJoin _guild_join = null;
    /// <summary>
    /// Because the setter only stores a reference, the same GuildJoin object could be assigned to
    /// more than one response. It would then be serialized in full under each one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(18020007, IsRequired = false, Name=@"guild_join", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.GuildJoin guild_join
    {
      get { return _guild_join; }
      set { _guild_join = value; }
    }
    private noblesse.Response.GuildAccept _guild_accept = null;
    [global::ProtoBuf.ProtoMember(18020001, IsRequired = false, Name=@"guild_accept", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.GuildAccept guild_accept
    {
      get { return _guild_accept; }
      set { _guild_accept = value; }
    }
    /// <summary>
    /// Reading a stream into a Response that already has this member set merges the incoming fields
    /// into the existing GuildNewsList. Clear the property first when a fresh value is wanted.
    /// </summary>
    private noblesse.Response.GuildNewsList _guild_news_list = null;
    [global::ProtoBuf.ProtoMember(18020013, IsRequired = false, Name=@"guild_news_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.GuildNewsList guild_news_list
    {
      get { return _guild_news_list; }
      set { _guild_news_list = value; }
    }
    /// <summary>
    /// The accessors take no lock, so any thread that sets members must finish before another
    /// thread serializes or reads the same Response.
    /// </summary>
    private noblesse.Response.SetTutorialLv _set_tutorial_lv = null;
    [global::ProtoBuf.ProtoMember(16010003, IsRequired = false, Name=@"set_tutorial_lv", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.SetTutorialLv set_tutorial_lv
    {
      get { return _set_tutorial_lv; }
      set { _set_tutorial_lv = value; }
    }
    private noblesse.Response.HeroSkillEnchant _hero_skill_enchant = null;
    [global::ProtoBuf.ProtoMember(13010005, IsRequired = false, Name=@"hero_skill_enchant", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.HeroSkillEnchant hero_skill_enchant
    {
      get { return _hero_skill_enchant; }
      set { _hero_skill_enchant = value; }
    }
    private noblesse.Response.GetLastLoginUpdate _get_last_login_update = null;
    [global::ProtoBuf.ProtoMember(12070005, IsRequired = false, Name=@"get_last_login_update", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.GetLastLoginUpdate get_last_login_update
    {
      get { return _get_last_login_update; }
      set { _get_last_login_update = value; }
    }
    private noblesse.Response.StoryStartReward _story_star_reward = null;
    [global::ProtoBuf.ProtoMember(16020004, IsRequired = false, Name=@"story_star_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.StoryStartReward story_star_reward
    {
      get { return _story_star_reward; }
      set { _story_star_reward = value; }
    }
    private noblesse.Response.FindAccountInfo _find_account_info = null;
    /// <summary>
    /// Tag 12010001 is written only when find_account_info is not null. The extra cost of a set
    /// member is just its key, length and body, so leaving members null keeps the message small.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12010001, IsRequired = false, Name=@"find_account_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.FindAccountInfo find_account_info
    {
      get { return _find_account_info; }
      set { _find_account_info = value; }
    }
    private noblesse.Response.TutorialStageEnd _tutorial_stage_end = null;
    [global::ProtoBuf.ProtoMember(16010002, IsRequired = false, Name=@"tutorial_stage_end", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.TutorialStageEnd tutorial_stage_end
    {
      get { return _tutorial_stage_end; }
      set { _tutorial_stage_end = value; }
    }
    private noblesse.Response.PackageItemShop _package_item_shop = null;
    [global::ProtoBuf.ProtoMember(19000005, IsRequired = false, Name=@"package_item_shop", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.PackageItemShop package_item_shop
    {
      get { return _package_item_shop; }
      set { _package_item_shop = value; }
    }
    private noblesse.Response.GetBuyPackageItem _get_buy_package_item = null;
    [global::ProtoBuf.ProtoMember(19000002, IsRequired = false, Name=@"get_buy_package_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.GetBuyPackageItem get_buy_package_item
    {
      get { return _get_buy_package_item; }
      set { _get_buy_package_item = value; }
    }
    private noblesse.Response.EquipOptionChange _equip_option_change = null;
    [global::ProtoBuf.ProtoMember(13030004, IsRequired = false, Name=@"equip_option_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.EquipOptionChange equip_option_change
    {
      get { return _equip_option_change; }
      set { _equip_option_change = value; }
    }
    private noblesse.Response.RegisterUser _register_user = null;
    /// <summary>
    /// Tag 11000004 is the lowest tag declared on Response. Even so, its key varint still takes
    /// four bytes, since 88000034 exceeds 2^21.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11000004, IsRequired = false, Name=@"register_user", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.RegisterUser register_user
    {
      get { return _register_user; }
      set { _register_user = value; }
    }
    private noblesse.Response.CheckGoodsList _check_goods_list = null;
    [global::ProtoBuf.ProtoMember(12010009, IsRequired = false, Name=@"check_goods_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.CheckGoodsList check_goods_list
    {
      get { return _check_goods_list; }
      set { _check_goods_list = value; }
    }
    private noblesse.Response.EventLoginAttend _event_login_attend = null;
    [global::ProtoBuf.ProtoMember(12030002, IsRequired = false, Name=@"event_login_attend", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.EventLoginAttend event_login_attend
    {
      get { return _event_login_attend; }
      set { _event_login_attend = value; }
    }
    private noblesse.Response.DirectLogin _direct_login = null;
    [global::ProtoBuf.ProtoMember(11000005, IsRequired = false, Name=@"direct_login", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.DirectLogin direct_login
    {
      get { return _direct_login; }
      set { _direct_login = value; }
    }
    private noblesse.Response.CheckJoinGuild _check_join_guild = null;
    /// <summary>
    /// Like every member here, check_join_guild defaults to null after construction. It becomes
    /// non-null only when set by code or when tag 18010004 appears in a parsed stream.
    /// </summary>
    [global::ProtoBuf.ProtoMember(18010004, IsRequired = false, Name=@"check_join_guild", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.CheckJoinGuild check_join_guild
    {
      get { return _check_join_guild; }
      set { _check_join_guild = value; }
    }
    private noblesse.Response.CollectionList _collection_list = null;
    [global::ProtoBuf.ProtoMember(12050001, IsRequired = false, Name=@"collection_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.CollectionList collection_list
    {
      get { return _collection_list; }
      set { _collection_list = value; }
    }
    private noblesse.Response.CollectionReward _collection_reward = null;
    [global::ProtoBuf.ProtoMember(12050002, IsRequired = false, Name=@"collection_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.CollectionReward collection_reward
    {
      get { return _collection_reward; }
      set { _collection_reward = value; }
    }
    private noblesse.Response.SetCollection _set_collection = null;
    [global::ProtoBuf.ProtoMember(12050003, IsRequired = false, Name=@"set_collection", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.SetCollection set_collection
    {
      get { return _set_collection; }
      set { _set_collection = value; }
    }
    private noblesse.Response.EventQuestList _event_quest_list = null;
    [global::ProtoBuf.ProtoMember(12030003, IsRequired = false, Name=@"event_quest_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.EventQuestList event_quest_list
    {
      get { return _event_quest_list; }
      set { _event_quest_list = value; }
    }
    private noblesse.Response.GuildRaidStart _guild_raid_start = null;
    [global::ProtoBuf.ProtoMember(18040001, IsRequired = false, Name=@"guild_raid_start", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.GuildRaidStart guild_raid_start
    {
      get { return _guild_raid_start; }
      set { _guild_raid_start = value; }
    }
    private noblesse.Response.GuildRaidEnd _guild_raid_end = null;
    [global::ProtoBuf.ProtoMember(18040002, IsRequired = false, Name=@"guild_raid_end", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.GuildRaidEnd guild_raid_end
    {
      get { return _guild_raid_end; }
      set { _guild_raid_end = value; }
    }
    private noblesse.Response.GuildRaidInfo _guild_raid_info = null;
    /// <summary>
    /// During deserialization protobuf-net creates the GuildRaidInfo itself, with its parameterless
    /// construction path, before filling its fields.
    /// </summary>
    [global::ProtoBuf.ProtoMember(18040006, IsRequired = false, Name=@"guild_raid_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.GuildRaidInfo guild_raid_info
    {
      get { return _guild_raid_info; }
      set { _guild_raid_info = value; }
    }
    private noblesse.Response.GuildMemberRaidInfo _guild_member_raid_info = null;
    [global::ProtoBuf.ProtoMember(18020019, IsRequired = false, Name=@"guild_member_raid_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.GuildMemberRaidInfo guild_member_raid_info
    {
      get { return _guild_member_raid_info; }
      set { _guild_member_raid_info = value; }
    }
    private noblesse.Response.GuildRaidRank _guild_raid_rank = null;
    [global::ProtoBuf.ProtoMember(18040007, IsRequired = false, Name=@"guild_raid_rank", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.GuildRaidRank guild_raid_rank
    {
      get { return _guild_raid_rank; }
      set { _guild_raid_rank = value; }
    }
    private noblesse.Response.GuildRaidHeorReward _guild_raid_hero_reward = null;
    [global::ProtoBuf.ProtoMember(18040005, IsRequired = false, Name=@"guild_raid_hero_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.GuildRaidHeorReward guild_raid_hero_reward
    {
      get { return _guild_raid_hero_reward; }
      set { _guild_raid_hero_reward = value; }
    }
    private noblesse.Response.ConvertHeroStone _convert_hero_stone = null;
    [global::ProtoBuf.ProtoMember(13030008, IsRequired = false, Name=@"convert_hero_stone", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.ConvertHeroStone convert_hero_stone
    {
      get { return _convert_hero_stone; }
      set { _convert_hero_stone = value; }
    }
    private noblesse.Response.CombinationHero _combination_hero = null;
    [global::ProtoBuf.ProtoMember(13010013, IsRequired = false, Name=@"combination_hero", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.CombinationHero combination_hero
    {
      get { return _combination_hero; }
      set { _combination_hero = value; }
    }
    private noblesse.Response.CombinationList _combination_list = null;
    [global::ProtoBuf.ProtoMember(13010014, IsRequired = false, Name=@"combination_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.CombinationList combination_list
    {
      get { return _combination_list; }
      set { _combination_list = value; }
    }
    private noblesse.Response.GuildBattleInfo _guild_battle_info = null;
    [global::ProtoBuf.ProtoMember(18030003, IsRequired = false, Name=@"guild_battle_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.GuildBattleInfo guild_battle_info
    {
      get { return _guild_battle_info; }
      set { _guild_battle_info = value; }
    }
    private noblesse.Response.GuildBattleEnter _guild_battle_enter = null;
    [global::ProtoBuf.ProtoMember(18030001, IsRequired = false, Name=@"guild_battle_enter", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.GuildBattleEnter guild_battle_enter
    {
      get { return _guild_battle_enter; }
      set { _guild_battle_enter = value; }
    }
    private noblesse.Response.GuildBattleMemberCombatInfo _guild_battle_member_combat_info = null;
    /// <summary>
    /// Tag 18030103 needs no relation to neighbouring tags such as 18030101 and 18030102. The
    /// serializer treats each number as an independent field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(18030103, IsRequired = false, Name=@"guild_battle_member_combat_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.GuildBattleMemberCombatInfo guild_battle_member_combat_info
    {
      get { return _guild_battle_member_combat_info; }
      set { _guild_battle_member_combat_info = value; }
    }
    private noblesse.Response.GuildBattleMemberCombatStart _guild_battle_member_combat_start = null;
    [global::ProtoBuf.ProtoMember(18030101, IsRequired = false, Name=@"guild_battle_member_combat_start", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.GuildBattleMemberCombatStart guild_battle_member_combat_start
    {
      get { return _guild_battle_member_combat_start; }
      set { _guild_battle_member_combat_start = value; }
    }
    private noblesse.Response.GuildBattleRank _guild_battle_rank = null;
    [global::ProtoBuf.ProtoMember(18030004, IsRequired = false, Name=@"guild_battle_rank", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.GuildBattleRank guild_battle_rank
    {
      get { return _guild_battle_rank; }
      set { _guild_battle_rank = value; }
    }
    private noblesse.Response.GuildBattleMemberCombatEnd _guild_battle_member_combat_end = null;
    [global::ProtoBuf.ProtoMember(18030102, IsRequired = false, Name=@"guild_battle_member_combat_end", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.GuildBattleMemberCombatEnd guild_battle_member_combat_end
    {
      get { return _guild_battle_member_combat_end; }
      set { _guild_battle_member_combat_end = value; }
    }
    private noblesse.Response.GuildBattleDailyLog _guild_battle_daily_log = null;
    [global::ProtoBuf.ProtoMember(18030006, IsRequired = false, Name=@"guild_battle_daily_log", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.GuildBattleDailyLog guild_battle_daily_log
    {
      get { return _guild_battle_daily_log; }
      set { _guild_battle_daily_log = value; }
    }
    private noblesse.Response.GuildBattleLog _guild_battle_log = null;
    [global::ProtoBuf.ProtoMember(18030005, IsRequired = false, Name=@"guild_battle_log", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.GuildBattleLog guild_battle_log
    {
      get { return _guild_battle_log; }
      set { _guild_battle_log = value; }
    }
    private noblesse.Response.GuildRaidDamageRank _guild_raid_damage_rank = null;
    [global::ProtoBuf.ProtoMember(18040003, IsRequired = false, Name=@"guild_raid_damage_rank", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.GuildRaidDamageRank guild_raid_damage_rank
    {
      get { return _guild_raid_damage_rank; }
      set { _guild_raid_damage_rank = value; }
    }
    private noblesse.Response.HotDealShopList _hot_deal_shop_list = null;
    [global::ProtoBuf.ProtoMember(19000003, IsRequired = false, Name=@"hot_deal_shop_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.HotDealShopList hot_deal_shop_list
    {
      get { return _hot_deal_shop_list; }
      set { _hot_deal_shop_list = value; }
    }
    private noblesse.Response.MyHotDealBuyList _my_hot_deal_buy_list = null;
    [global::ProtoBuf.ProtoMember(19000004, IsRequired = false, Name=@"my_hot_deal_buy_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.MyHotDealBuyList my_hot_deal_buy_list
    {
      get { return _my_hot_deal_buy_list; }
      set { _my_hot_deal_buy_list = value; }
    }
    private noblesse.Response.HeroRemodeling _hero_remodeling = null;
    /// <summary>
    /// Assigning a new HeroRemodeling replaces the old reference entirely. Unlike merging during a
    /// read, the setter keeps nothing from the previous value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(13010004, IsRequired = false, Name=@"hero_remodeling", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.HeroRemodeling hero_remodeling
    {
      get { return _hero_remodeling; }
      set { _hero_remodeling = value; }
    }
    private noblesse.Response.GetGuildBattlePosition _get_guild_battle_position = null;
    [global::ProtoBuf.ProtoMember(18030007, IsRequired = false, Name=@"get_guild_battle_position", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.GetGuildBattlePosition get_guild_battle_position
    {
      get { return _get_guild_battle_position; }
      set { _get_guild_battle_position = value; }
    }
    private noblesse.Response.RemodelingChange _remodeling_change = null;
    [global::ProtoBuf.ProtoMember(13010010, IsRequired = false, Name=@"remodeling_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.RemodelingChange remodeling_change
    {
      get { return _remodeling_change; }
      set { _remodeling_change = value; }
    }
    private noblesse.Response.WakeChange _wake_change = null;
    [global::ProtoBuf.ProtoMember(16040003, IsRequired = false, Name=@"wake_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.WakeChange wake_change
    {
      get { return _wake_change; }
      set { _wake_change = value; }
    }
    private noblesse.Response.FriendShipFight _friend_ship_fight = null;
    [global::ProtoBuf.ProtoMember(16070008, IsRequired = false, Name=@"friend_ship_fight", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.FriendShipFight friend_ship_fight
    {
      get { return _friend_ship_fight; }
      set { _friend_ship_fight = value; }
    }
    private noblesse.Response.HallOfFame _hall_of_fame = null;
    [global::ProtoBuf.ProtoMember(12010005, IsRequired = false, Name=@"hall_of_fame", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.HallOfFame hall_of_fame
    {
      get { return _hall_of_fame; }
      set { _hall_of_fame = value; }
    }
    private noblesse.Response.StaminaBattleEnd _stamina_battle_end = null;
    [global::ProtoBuf.ProtoMember(16080002, IsRequired = false, Name=@"stamina_battle_end", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.StaminaBattleEnd stamina_battle_end
    {
      get { return _stamina_battle_end; }
      set { _stamina_battle_end = value; }
    }
    private noblesse.Response.StaminaBattleInfo _stamina_battle_info = null;
    [global::ProtoBuf.ProtoMember(16080003, IsRequired = false, Name=@"stamina_battle_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.StaminaBattleInfo stamina_battle_info
    {
      get { return _stamina_battle_info; }
      set { _stamina_battle_info = value; }
    }
    private noblesse.Response.StaminaBattleReMatch _stamina_battle_rematch = null;
    [global::ProtoBuf.ProtoMember(16080005, IsRequired = false, Name=@"stamina_battle_rematch", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.StaminaBattleReMatch stamina_battle_rematch
    {
      get { return _stamina_battle_rematch; }
      set { _stamina_battle_rematch = value; }
    }
    private noblesse.Response.StaminaBattleRank _stamina_battle_rank = null;
    [global::ProtoBuf.ProtoMember(16080004, IsRequired = false, Name=@"stamina_battle_rank", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.StaminaBattleRank stamina_battle_rank
    {
      get { return _stamina_battle_rank; }
      set { _stamina_battle_rank = value; }
    }
    private noblesse.Response.EquipEnchantMain _equip_enchant_main = null;
    [global::ProtoBuf.ProtoMember(13030003, IsRequired = false, Name=@"equip_enchant_main", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.EquipEnchantMain equip_enchant_main
    {
      get { return _equip_enchant_main; }
      set { _equip_enchant_main = value; }
    }
    private noblesse.Response.AdventureInfo _adventure_info = null;
    /// <summary>
    /// If the stream's bytes for adventure_info cannot be parsed, the failure surfaces from the
    /// protobuf-net call that is reading the whole Response, not from this property.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16100003, IsRequired = false, Name=@"adventure_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.AdventureInfo adventure_info
    {
      get { return _adventure_info; }
      set { _adventure_info = value; }
    }
    private noblesse.Response.AdventureStart _adventure_start = null;
    [global::ProtoBuf.ProtoMember(16100001, IsRequired = false, Name=@"adventure_start", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.AdventureStart adventure_start
    {
      get { return _adventure_start; }
      set { _adventure_start = value; }
    }
    private noblesse.Response.AdventureEnd _adventure_end = null;
    [global::ProtoBuf.ProtoMember(16100002, IsRequired = false, Name=@"adventure_end", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.AdventureEnd adventure_end
    {
      get { return _adventure_end; }
      set { _adventure_end = value; }
    }
    private noblesse.Response.PowerWarfareInfo _power_warfare_info = null;
    [global::ProtoBuf.ProtoMember(16090004, IsRequired = false, Name=@"power_warfare_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.PowerWarfareInfo power_warfare_info
    {
      get { return _power_warfare_info; }
      set { _power_warfare_info = value; }
    }
    private noblesse.Response.PowerWarfareZoneInfo _power_warfare_zone_info = null;
    [global::ProtoBuf.ProtoMember(16090006, IsRequired = false, Name=@"power_warfare_zone_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.PowerWarfareZoneInfo power_warfare_zone_info
    {
      get { return _power_warfare_zone_info; }
      set { _power_warfare_zone_info = value; }
    }
    private noblesse.Response.PowerWarfareCombatStart _power_warfare_combat_start = null;
    [global::ProtoBuf.ProtoMember(16090001, IsRequired = false, Name=@"power_warfare_combat_start", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.PowerWarfareCombatStart power_warfare_combat_start
    {
      get { return _power_warfare_combat_start; }
      set { _power_warfare_combat_start = value; }
    }
    private noblesse.Response.PowerWarfareCombatEnd _power_warfare_combat_end = null;
    [global::ProtoBuf.ProtoMember(16090002, IsRequired = false, Name=@"power_warfare_combat_end", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.PowerWarfareCombatEnd power_warfare_combat_end
    {
      get { return _power_warfare_combat_end; }
      set { _power_warfare_combat_end = value; }
    }
    private noblesse.Response.ChoiceOfPowerWarfare _choice_of_power_warfare = null;
    [global::ProtoBuf.ProtoMember(16090003, IsRequired = false, Name=@"choice_of_power_warfare", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.ChoiceOfPowerWarfare choice_of_power_warfare
    {
      get { return _choice_of_power_warfare; }
      set { _choice_of_power_warfare = value; }
    }
    private noblesse.Response.PowerWarfareRank _power_warfare_rank = null;
    [global::ProtoBuf.ProtoMember(16090005, IsRequired = false, Name=@"power_warfare_rank", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.PowerWarfareRank power_warfare_rank
    {
      get { return _power_warfare_rank; }
      set { _power_warfare_rank = value; }
    }
    private noblesse.Response.CharacterDecomposition _character_decomposition = null;
    [global::ProtoBuf.ProtoMember(13020003, IsRequired = false, Name=@"character_decomposition", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.CharacterDecomposition character_decomposition
    {
      get { return _character_decomposition; }
      set { _character_decomposition = value; }
    }
    private noblesse.Response.TranscendingLimits _transcending_limits = null;
    [global::ProtoBuf.ProtoMember(13010012, IsRequired = false, Name=@"transcending_limits", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.TranscendingLimits transcending_limits
    {
      get { return _transcending_limits; }
      set { _transcending_limits = value; }
    }
    private noblesse.Response.UpgradeSoulWeapon _upgrade_soul_weapon = null;
    [global::ProtoBuf.ProtoMember(13030006, IsRequired = false, Name=@"upgrade_soul_weapon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.UpgradeSoulWeapon upgrade_soul_weapon
    {
      get { return _upgrade_soul_weapon; }
      set { _upgrade_soul_weapon = value; }
    }
    private noblesse.Response.ComposeSoulWeapon _compose_soul_weapon = null;
    [global::ProtoBuf.ProtoMember(13030007, IsRequired = false, Name=@"compose_soul_weapon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.ComposeSoulWeapon compose_soul_weapon
    {
      get { return _compose_soul_weapon; }
      set { _compose_soul_weapon = value; }
    }
    private noblesse.Response.GetPostImproveItem _get_post_improve_item = null;
    [global::ProtoBuf.ProtoMember(12020004, IsRequired = false, Name=@"get_post_improve_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.GetPostImproveItem get_post_improve_item
    {
      get { return _get_post_improve_item; }
      set { _get_post_improve_item = value; }
    }
    private noblesse.Response.SetHeroCostume _set_hero_costume = null;
    [global::ProtoBuf.ProtoMember(13010016, IsRequired = false, Name=@"set_hero_costume", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.SetHeroCostume set_hero_costume
    {
      get { return _set_hero_costume; }
      set { _set_hero_costume = value; }
    }
    private noblesse.Response.CostumeInfo _costume_info = null;
    /// <summary>
    /// Tag 11000104 is still a four-byte key (88000834). Adding a member with a smaller tag changes
    /// only that member's key length, not the layout of the others.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11000104, IsRequired = false, Name=@"costume_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.CostumeInfo costume_info
    {
      get { return _costume_info; }
      set { _costume_info = value; }
    }
    private noblesse.Response.CostumeWear _costume_wear = null;
    /// <summary>
    /// costume_wear is the last sub-message member of Response shown here. Any new member follows
    /// the same field, ProtoMember and DefaultValue(null) shape so that null still means absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(13010015, IsRequired = false, Name=@"costume_wear", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public noblesse.Response.CostumeWear costume_wear
    {
      get { return _costume_wear; }
      set { _costume_wear = value; }
    }
    /// <summary>
    /// Holds the fields whose tags match no Response member. It stays null until protobuf-net meets
    /// such a field, or until someone requests it with createIfMissing set to true. When the
    /// Response is written again, those stored fields are emitted too, so unknown data survives a
    /// read-write round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// An explicit interface implementation, so it is reachable only through an IExtensible
    /// reference. The field is passed by ref so that Extensible.GetExtensionObject can create and
    /// store the extension object on first use.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    [global::ProtoBuf.ProtoContract(Name=@"LoginUser")]
    public partial class LoginUser : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// LoginUser is a separate message nested in Response, and its tags 1 to 3 are independent of
      /// Response's tags. This field holds the player name as a plain reference, null until
      /// assigned or read.
      /// </summary>
      private string _nickname;
      /// <summary>
      /// IsRequired = true makes protobuf-net write the nickname even when it is empty, under key
      /// 1×8+2 = 10 followed by a length and UTF-8 bytes. For example, "abc" encodes as 0x0A 0x03
      /// plus three bytes, five bytes in all.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string nickname
      {
        get { return _nickname; }
        set { _nickname = value; }
      }
      /// <summary>
      /// The list is created with the object and marked readonly, so event_list is never null.
      /// protobuf-net adds each incoming field-2 entry to this existing list, which means reading
      /// into an object that already holds entries appends to them rather than replacing them.
      /// </summary>
      private readonly global::System.Collections.Generic.List<noblesse.Common.EventList> _event_list = new global::System.Collections.Generic.List<noblesse.Common.EventList>();
      /// <summary>
      /// Each EventList is written as its own length-prefixed field-2 entry in list order. An empty
      /// list writes nothing and reads back as empty, with no distinction between the two.
      /// </summary>
      [global::ProtoBuf.ProtoMember(2, Name=@"event_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<noblesse.Common.EventList> event_list
      {
        // There is no setter. To replace the contents, callers clear the list and add items, and
        // protobuf-net fills it the same way when reading.
        get { return _event_list; }
      }
        
      /// <summary>
      /// Starts at 0, which also matches the DefaultValue below, so a fresh LoginUser writes no
      /// block_time field at all.
      /// </summary>
      private int _block_time = default(int);
      /// <summary>
      /// TwosComplement uses a plain varint with key 3×8+0 = 24. A value of 300 encodes as 0xAC
      /// 0x02, while -1 takes ten bytes because negative ints are sign-extended to 64 bits. Since 0
      /// equals the declared default and the field is optional, 0 is never written, so "absent" and
      /// "0" look the same to a reader.
      /// </summary>
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"block_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int block_time
      {
        // Returns 0 when the stream carried no block_time, as well as when 0 was set explicitly.
        get { return _block_time; }
        set { _block_time = value; }
      }
      /// <summary>
      /// A LoginUser has its own extension store, separate from the enclosing Response's. Unknown
      /// fields inside a LoginUser body are therefore kept here, not on the Response.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      /// <summary>
      /// Works like the Response version. The helper creates the extension object through the ref
      /// field on first demand, and with createIfMissing false it returns whatever is stored, which
      /// may be null.
      /// </summary>
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }  
    }
  }
}
