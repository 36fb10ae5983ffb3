/*
 * Defines the protobuf-net wire contract for client requests. The outer Request message has one
 * optional member per operation, each under its own large field number. Nested contract classes
 * carry the payloads for version checks, login, registration, withdrawal, inventory fetches, team
 * edits, and story stage start and end. Attributes drive all encoding: protobuf-net reads each
 * ProtoMember tag and data format, so C# property names never reach the wire. Optional members
 * still holding their DefaultValue are skipped when written, required members are always written,
 * and each contract type implements IExtensible so unknown incoming fields are kept.
 */
namespace noblesse
{
	#region Request

	public partial class Request : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Field 18020006 is how this member is identified on the wire. It must stay unique within
		/// Request and match the peer's schema. Because IsRequired is false and DefaultValue is the
		/// type's default, the serializer can leave the field out whenever the property still holds
		/// that default, which for a class-typed member is null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(18020006, IsRequired = false, Name=@"guild_emblem_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Request.GuildEmblemChange))]
		public noblesse.Request.GuildEmblemChange guild_emblem_change
		{
			// The accessors pass straight through to the backing field with no checks, so whatever
			// is assigned here, including null, is exactly what the serializer sees.
			get { return _guild_emblem_change; }
			set { _guild_emblem_change = value; }
		}
		
		/// <summary>
		/// Tag 18020017 sits far from the neighbouring 18020005 and 18020006. Protobuf-net does not
		/// need tags to be contiguous or to follow declaration order. It only needs each tag to be
		/// a positive integer no larger than 536870911.
		/// </summary>
		[global::ProtoBuf.ProtoMember(18020017, IsRequired = false, Name=@"guild_member_kick", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Request.GuildMemberKick))]
		public noblesse.Request.GuildMemberKick guild_member_kick
		{
			get { return _guild_member_kick; }
			set { _guild_member_kick = value; }
		}
		
		/// <summary>
		/// Large tags cost more bytes in each field key, because the key is the varint of (tag
		/// &lt;&lt; 3 | wire type). For tag 18020005, the shift gives 144160040, which is above
		/// 2^21 and below 2^28, so the key takes 4 bytes. A tag from 1 to 15 needs only 1 byte.
		/// </summary>
		[global::ProtoBuf.ProtoMember(18020005, IsRequired = false, Name=@"guild_edit_join_option", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Request.GuildEditJoinOption))]
		public noblesse.Request.GuildEditJoinOption guild_edit_join_option
		{
			get { return _guild_edit_join_option; }
			set { _guild_edit_join_option = value; }
		}
		
		/// <summary>
		/// With DataFormat.Default, protobuf-net picks the encoding from the member's type. When
		/// that type is a contract class, the member is written as a length-prefixed embedded
		/// message.
		/// </summary>
		[global::ProtoBuf.ProtoMember(15050001, IsRequired = false, Name=@"use_coupon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Request.UseCoupon))]
		public noblesse.Request.UseCoupon use_coupon
		{
			get { return _use_coupon; }
			set { _use_coupon = value; }
		}
		
		/// <summary>
		/// A Request instance that is reused keeps whatever was assigned here. This member must be
		/// reset to its default, or it will be sent again with the next message.
		/// </summary>
		[global::ProtoBuf.ProtoMember(16010003, IsRequired = false, Name=@"set_tutorial_lv", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Request.SetTutorialLv))]
		public noblesse.Request.SetTutorialLv set_tutorial_lv
		{
			get { return _set_tutorial_lv; }
			set { _set_tutorial_lv = value; }
		}
		
		/// <summary>
		/// Assigning a new object replaces the previous one outright; the setter does not merge it
		/// into the old value.
		/// </summary>
		[global::ProtoBuf.ProtoMember(13010005, IsRequired = false, Name=@"hero_skill_enchant", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Request.HeroSkillEnchant))]
		public noblesse.Request.HeroSkillEnchant hero_skill_enchant
		{
			get { return _hero_skill_enchant; }
			set { _hero_skill_enchant = value; }
		}
		
		/// <summary>
		/// Renaming the property or its Name string leaves the produced bytes unchanged. Only tag
		/// 12070005 and the member's type affect the encoding, so a rename stays wire-compatible
		/// but a tag change does not.
		/// </summary>
		[global::ProtoBuf.ProtoMember(12070005, IsRequired = false, Name=@"get_last_login_update", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Request.GetLastLoginUpdate))]
		public noblesse.Request.GetLastLoginUpdate get_last_login_update
		{
			get { return _get_last_login_update; }
			set { _get_last_login_update = value; }
		}
		
		[global::ProtoBuf.ProtoMember(16020004, IsRequired = false, Name=@"story_star_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Request.StoryStartReward))]
		public noblesse.Request.StoryStartReward story_star_reward
		{
			get { return _story_star_reward; }
			set { _story_star_reward = value; }
		}
		
		/// <summary>
		/// The account-related members use tags beginning 1201000x but are independent fields.
		/// Decoding one of them has no effect on the others.
		/// </summary>
		[global::ProtoBuf.ProtoMember(12010006, IsRequired = false, Name=@"account_link", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Request.AccountLink))]
		public noblesse.Request.AccountLink account_link
		{
			get { return _account_link; }
			set { _account_link = value; }
		}
		
		[global::ProtoBuf.ProtoMember(12010008, IsRequired = false, Name=@"cancel_with_draw_user", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Request.CancelWithDrawUser))]
		public noblesse.Request.CancelWithDrawUser cancel_with_draw_user
		{
			get { return _cancel_with_draw_user; }
			set { _cancel_with_draw_user = value; }
		}
		
		[global::ProtoBuf.ProtoMember(12010001, IsRequired = false, Name=@"find_account_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Request.FindAccountInfo))]
		public noblesse.Request.FindAccountInfo find_account_info
		{
			get { return _find_account_info; }
			set { _find_account_info = value; }
		}
		
		/// <summary>
		/// The tutorial start and end members are separate optional fields, 16010001 and 16010002.
		/// Setting one does not clear or require the other.
		/// </summary>
		[global::ProtoBuf.ProtoMember(16010001, IsRequired = false, Name=@"tutorial_stage_start", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Request.TutorialStageStart))]
		public noblesse.Request.TutorialStageStart tutorial_stage_start
		{
			get { return _tutorial_stage_start; }
			set { _tutorial_stage_start = value; }
		}
		
		[global::ProtoBuf.ProtoMember(16010002, IsRequired = false, Name=@"tutorial_stage_end", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Request.TutorialStageEnd))]
		public noblesse.Request.TutorialStageEnd tutorial_stage_end
		{
			get { return _tutorial_stage_end; }
			set { _tutorial_stage_end = value; }
		}
		
		/// <summary>
		/// Tag 19000005 has eight digits and lies well outside the 19000 to 19999 block that
		/// protocol buffers reserve. It is a valid field number.
		/// </summary>
		[global::ProtoBuf.ProtoMember(19000005, IsRequired = false, Name=@"package_item_shop", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Request.PackageItemShop))]
		public noblesse.Request.PackageItemShop package_item_shop
		{
			get { return _package_item_shop; }
			set { _package_item_shop = value; }
		}
		
		[global::ProtoBuf.ProtoMember(19000006, IsRequired = false, Name=@"reward_package_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Request.RewardPackageItem))]
		public noblesse.Request.RewardPackageItem reward_package_item
		{
			get { return _reward_package_item; }
			set { _reward_package_item = value; }
		}
		
		[global::ProtoBuf.ProtoMember(13030004, IsRequired = false, Name=@"equip_option_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Request.EquipOptionChange))]
		public noblesse.Request.EquipOptionChange equip_option_change
		{
			get { return _equip_option_change; }
			set { _equip_option_change = value; }
		}
		
		[global::ProtoBuf.ProtoMember(15050002, IsRequired = false, Name=@"use_friend_summon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Request.UseFriendSummon))]
		public noblesse.Request.UseFriendSummon use_friend_summon
		{
			get { return _use_friend_summon; }
			set { _use_friend_summon = value; }
		}
		
		/// <summary>
		/// If a received message carries more than one operation member, each one is decoded and
		/// populated independently. Nothing in this class enforces that only one is set.
		/// </summary>
		[global::ProtoBuf.ProtoMember(11000005, IsRequired = false, Name=@"direct_login", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Request.DirectLogin))]
		public noblesse.Request.DirectLogin direct_login
		{
			get { return _direct_login; }
			set { _direct_login = value; }
		}
		
		/// <summary>
		/// Like every member here, this one is null-able and optional. Code that reads a decoded
		/// Request must check it for null before use.
		/// </summary>
		[global::ProtoBuf.ProtoMember(16040005, IsRequired = false, Name=@"wave_dungeon_save", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Request.WaveDungeonSave))]
		public noblesse.Request.WaveDungeonSave wave_dungeon_save
		{
			get { return _wave_dungeon_save; }
			set { _wave_dungeon_save = value; }
		}
		
		[global::ProtoBuf.ProtoMember(12050003, IsRequired = false, Name=@"set_collection", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Request.SetCollection))]
		public noblesse.Request.SetCollection set_collection
		{
			get { return _set_collection; }
			set { _set_collection = value; }
		}
		
		[global::ProtoBuf.ProtoMember(12050002, IsRequired = false, Name=@"collection_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Request.CollectionReward))]
		public noblesse.Request.CollectionReward collection_reward
		{
			get { return _collection_reward; }
			set { _collection_reward = value; }
		}
		
		[global::ProtoBuf.ProtoMember(12040003, IsRequired = false, Name=@"access_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Request.AccessReward))]
		public noblesse.Request.AccessReward access_reward
		{
			get { return _access_reward; }
			set { _access_reward = value; }
		}
		
		[global::ProtoBuf.ProtoMember(12030004, IsRequired = false, Name=@"event_quest_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Request.EventQuestReward))]
		public noblesse.Request.EventQuestReward event_quest_reward
		{
			get { return _event_quest_reward; }
			set { _event_quest_reward = value; }
		}
		
		[global::ProtoBuf.ProtoMember(18040004, IsRequired = false, Name=@"guild_raid_hero_add", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Request.GuildRaidHeroAdd))]
		public noblesse.Request.GuildRaidHeroAdd guild_raid_hero_add
		{
			get { return _guild_raid_hero_add; }
			set { _guild_raid_hero_add = value; }
		}
		
		/// <summary>
		/// The raid start, end and hero-add members use tags 18040001, 18040002 and 18040004. No
		/// member in this class uses 18040003.
		/// </summary>
		[global::ProtoBuf.ProtoMember(18040001, IsRequired = false, Name=@"guild_raid_start", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Request.GuildRaidStart))]
		public noblesse.Request.GuildRaidStart guild_raid_start
		{
			get { return _guild_raid_start; }
			set { _guild_raid_start = value; }
		}
		
		[global::ProtoBuf.ProtoMember(18040002, IsRequired = false, Name=@"guild_raid_end", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Request.GuildRaidEnd))]
		public noblesse.Request.GuildRaidEnd guild_raid_end
		{
			get { return _guild_raid_end; }
			set { _guild_raid_end = value; }
		}
		
		[global::ProtoBuf.ProtoMember(13030008, IsRequired = false, Name=@"convert_hero_stone", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Request.ConvertHeroStone))]
		public noblesse.Request.ConvertHeroStone convert_hero_stone
		{
			get { return _convert_hero_stone; }
			set { _convert_hero_stone = value; }
		}
		
		[global::ProtoBuf.ProtoMember(13010013, IsRequired = false, Name=@"combination_hero", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Request.CombinationHero))]
		public noblesse.Request.CombinationHero combination_hero
		{
			get { return _combination_hero; }
			set { _combination_hero = value; }
		}
		
		/// <summary>
		/// The three guild battle member combat fields, 18030101 to 18030103, are declared out of
		/// tag order. Declaration order has no effect on which field the wire maps to each
		/// property.
		/// </summary>
		[global::ProtoBuf.ProtoMember(18030103, IsRequired = false, Name=@"guild_battle_member_combat_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Request.GuildBattleMemberCombatInfo))]
		public noblesse.Request.GuildBattleMemberCombatInfo guild_battle_member_combat_info
		{
			get { return _guild_battle_member_combat_info; }
			set { _guild_battle_member_combat_info = value; }
		}
		
		[global::ProtoBuf.ProtoMember(18030101, IsRequired = false, Name=@"guild_battle_member_combat_start", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Request.GuildBattleMemberCombatStart))]
		public noblesse.Request.GuildBattleMemberCombatStart guild_battle_member_combat_start
		{
			get { return _guild_battle_member_combat_start; }
			set { _guild_battle_member_combat_start = value; }
		}
		
		[global::ProtoBuf.ProtoMember(18030102, IsRequired = false, Name=@"guild_battle_member_combat_end", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Request.GuildBattleMemberCombatEnd))]
		public noblesse.Request.GuildBattleMemberCombatEnd guild_battle_member_combat_end
		{
			get { return _guild_battle_member_combat_end; }
			set { _guild_battle_member_combat_end = value; }
		}
		
		[global::ProtoBuf.ProtoMember(18030006, IsRequired = false, Name=@"guild_battle_daily_log", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Request.GuildBattleDailyLog))]
		public noblesse.Request.GuildBattleDailyLog guild_battle_daily_log
		{
			get { return _guild_battle_daily_log; }
			set { _guild_battle_daily_log = value; }
		}
		
		[global::ProtoBuf.ProtoMember(13010004, IsRequired = false, Name=@"hero_remodeling", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Request.HeroRemodeling))]
		public noblesse.Request.HeroRemodeling hero_remodeling
		{
			get { return _hero_remodeling; }
			set { _hero_remodeling = value; }
		}
		
		/// <summary>
		/// The tag value alone decides which property a field decodes into. Swapping tags between
		/// two members of compatible type would silently route data to the wrong property.
		/// </summary>
		[global::ProtoBuf.ProtoMember(18030008, IsRequired = false, Name=@"save_guild_battle_position", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Request.SaveGuildBattlePosition))]
		public noblesse.Request.SaveGuildBattlePosition save_guild_battle_position
		{
			get { return _save_guild_battle_position; }
			set { _save_guild_battle_position = value; }
		}
		
		[global::ProtoBuf.ProtoMember(13010010, IsRequired = false, Name=@"remodeling_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Request.RemodelingChange))]
		public noblesse.Request.RemodelingChange remodeling_change
		{
			get { return _remodeling_change; }
			set { _remodeling_change = value; }
		}
		
		[global::ProtoBuf.ProtoMember(16040003, IsRequired = false, Name=@"wake_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Request.WakeChange))]
		public noblesse.Request.WakeChange wake_change
		{
			get { return _wake_change; }
			set { _wake_change = value; }
		}
		
		[global::ProtoBuf.ProtoMember(16070008, IsRequired = false, Name=@"friend_ship_fight", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Request.FriendShipFight))]
		public noblesse.Request.FriendShipFight friend_ship_fight
		{
			get { return _friend_ship_fight; }
			set { _friend_ship_fight = value; }
		}
		
		[global::ProtoBuf.ProtoMember(12010005, IsRequired = false, Name=@"hall_of_fame", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Request.HallOfFame))]
		public noblesse.Request.HallOfFame hall_of_fame
		{
			get { return _hall_of_fame; }
			set { _hall_of_fame = value; }
		}
		
		[global::ProtoBuf.ProtoMember(18020002, IsRequired = false, Name=@"guild_attend", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Request.GuildAttend))]
		public noblesse.Request.GuildAttend guild_attend
		{
			get { return _guild_attend; }
			set { _guild_attend = value; }
		}
		
		/// <summary>
		/// The stamina battle start and end members are paired only by their adjacent tags,
		/// 16080001 and 16080002. The contract itself links them in no other way.
		/// </summary>
		[global::ProtoBuf.ProtoMember(16080001, IsRequired = false, Name=@"stamina_battle_start", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Request.StaminaBattleStart))]
		public noblesse.Request.StaminaBattleStart stamina_battle_start
		{
			get { return _stamina_battle_start; }
			set { _stamina_battle_start = value; }
		}
		
		[global::ProtoBuf.ProtoMember(16080002, IsRequired = false, Name=@"stamina_battle_end", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Request.StaminaBattleEnd))]
		public noblesse.Request.StaminaBattleEnd stamina_battle_end
		{
			get { return _stamina_battle_end; }
			set { _stamina_battle_end = value; }
		}
		
		[global::ProtoBuf.ProtoMember(13030003, IsRequired = false, Name=@"equip_enchant_main", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Request.EquipEnchantMain))]
		public noblesse.Request.EquipEnchantMain equip_enchant_main
		{
			get { return _equip_enchant_main; }
			set { _equip_enchant_main = value; }
		}
		
		/// <summary>
		/// The adventure start and end tags, 16100001 and 16100002, must not collide with any other
		/// Request member. A duplicate tag in one contract makes protobuf-net reject the type.
		/// </summary>
		[global::ProtoBuf.ProtoMember(16100001, IsRequired = false, Name=@"adventure_start", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Request.AdventureStart))]
		public noblesse.Request.AdventureStart adventure_start
		{
			get { return _adventure_start; }
			set { _adventure_start = value; }
		}
		
		[global::ProtoBuf.ProtoMember(16100002, IsRequired = false, Name=@"adventure_end", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Request.AdventureEnd))]
		public noblesse.Request.AdventureEnd adventure_end
		{
			get { return _adventure_end; }
			set { _adventure_end = value; }
		}
		
		/// <summary>
		/// The five power warfare members use tags 16090001, 16090002, 16090003, 16090005 and
		/// 16090006. A new member added to this group must pick a tag not already used in Request.
		/// </summary>
		[global::ProtoBuf.ProtoMember(16090006, IsRequired = false, Name=@"power_warfare_zone_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Request.PowerWarfareZoneInfo))]
		public noblesse.Request.PowerWarfareZoneInfo power_warfare_zone_info
		{
			get { return _power_warfare_zone_info; }
			set { _power_warfare_zone_info = value; }
		}
		
		[global::ProtoBuf.ProtoMember(16090001, IsRequired = false, Name=@"power_warfare_combat_start", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Request.PowerWarfareCombatStart))]
		public noblesse.Request.PowerWarfareCombatStart power_warfare_combat_start
		{
			get { return _power_warfare_combat_start; }
			set { _power_warfare_combat_start = value; }
		}
		
		[global::ProtoBuf.ProtoMember(16090002, IsRequired = false, Name=@"power_warfare_combat_end", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Request.PowerWarfareCombatEnd))]
		public noblesse.Request.PowerWarfareCombatEnd power_warfare_combat_end
		{
			get { return _power_warfare_combat_end; }
			set { _power_warfare_combat_end = value; }
		}
		
		[global::ProtoBuf.ProtoMember(16090003, IsRequired = false, Name=@"choice_of_power_warfare", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Request.ChoiceOfPowerWarfare))]
		public noblesse.Request.ChoiceOfPowerWarfare choice_of_power_warfare
		{
			get { return _choice_of_power_warfare; }
			set { _choice_of_power_warfare = value; }
		}
		
		[global::ProtoBuf.ProtoMember(16090005, IsRequired = false, Name=@"power_warfare_rank", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Request.PowerWarfareRank))]
		public noblesse.Request.PowerWarfareRank power_warfare_rank
		{
			get { return _power_warfare_rank; }
			set { _power_warfare_rank = value; }
		}
		
		[global::ProtoBuf.ProtoMember(13020003, IsRequired = false, Name=@"character_decomposition", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Request.CharacterDecomposition))]
		public noblesse.Request.CharacterDecomposition character_decomposition
		{
			get { return _character_decomposition; }
			set { _character_decomposition = value; }
		}
		
		/// <summary>
		/// A member whose tag is missing from the reader's contract is not lost. It is kept in the
		/// extension store through GetExtensionObject.
		/// </summary>
		[global::ProtoBuf.ProtoMember(13010012, IsRequired = false, Name=@"transcending_limits", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Request.TranscendingLimits))]
		public noblesse.Request.TranscendingLimits transcending_limits
		{
			get { return _transcending_limits; }
			set { _transcending_limits = value; }
		}
		
		[global::ProtoBuf.ProtoMember(13030006, IsRequired = false, Name=@"upgrade_soul_weapon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Request.UpgradeSoulWeapon))]
		public noblesse.Request.UpgradeSoulWeapon upgrade_soul_weapon
		{
			get { return _upgrade_soul_weapon; }
			set { _upgrade_soul_weapon = value; }
		}
		
		[global::ProtoBuf.ProtoMember(13030007, IsRequired = false, Name=@"compose_soul_weapon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Request.ComposeSoulWeapon))]
		public noblesse.Request.ComposeSoulWeapon compose_soul_weapon
		{
			get { return _compose_soul_weapon; }
			set { _compose_soul_weapon = value; }
		}
		
		[global::ProtoBuf.ProtoMember(12020004, IsRequired = false, Name=@"get_post_improve_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Request.GetPostImproveItem))]
		public noblesse.Request.GetPostImproveItem get_post_improve_item
		{
			get { return _get_post_improve_item; }
			set { _get_post_improve_item = value; }
		}
		
		/// <summary>
		/// The costume members, 13010015 and 13010016, are declared here in reverse tag order. That
		/// is harmless, since only the tag identifies a field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(13010016, IsRequired = false, Name=@"set_hero_costume", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Request.SetHeroCostume))]
		public noblesse.Request.SetHeroCostume set_hero_costume
		{
			get { return _set_hero_costume; }
			set { _set_hero_costume = value; }
		}
		
		[global::ProtoBuf.ProtoMember(13010015, IsRequired = false, Name=@"costume_wear", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Request.CostumeWear))]
		public noblesse.Request.CostumeWear costume_wear
		{
			get { return _costume_wear; }
			set { _costume_wear = value; }
		}
		/// <summary>
		/// This explicit IExtensible implementation is what protobuf-net calls while reading and
		/// writing. With createIfMissing false it returns the current store, which may be null.
		/// With true, the shared helper creates the store and writes it back through the ref, so
		/// later calls reuse the same instance.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			
	  [global::ProtoBuf.ProtoContract(Name=@"CheckVersion")]
	  public partial class CheckVersion : global::ProtoBuf.IExtensible
	  {
		  /// <summary>
		  /// protobuf-net builds instances through this parameterless constructor before it assigns
		  /// decoded fields. Any setup placed here runs first, and values present on the wire then
		  /// overwrite it.
		  /// </summary>
		  public CheckVersion() {}
			/// <summary>
			/// This field starts at 0. Because the member is required, that 0 is still written when
			/// no version has been assigned.
			/// </summary>
			private int _current_version;
			/// <summary>
			/// TwosComplement writes the int as a plain varint. For example, 300 becomes the two
			/// bytes 172 and 2. Any negative value takes 10 bytes, because it is sign-extended to
			/// 64 bits before encoding.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"current_version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		  public int current_version
		  {
				get { return _current_version; }
				set { _current_version = value; }
		  }
			/// <summary>
			/// This holds fields from incoming data that the class has no member for.
			/// Re-serializing the object writes them back out, so this type can pass data through
			/// without dropping fields it does not know.
			/// </summary>
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	  }
		
	  [global::ProtoBuf.ProtoContract(Name=@"LoginUser")]
	  public partial class LoginUser : global::ProtoBuf.IExtensible
	  {
		  /// <summary>
		  /// This is the login payload: an account type number plus two strings, all three marked
		  /// required.
		  /// </summary>
		  public LoginUser() {}
			/// <summary>
			/// These fields have no initializers, so the two strings stay null until assigned.
			/// </summary>
			private int _account_type;
			private string _user_token;
			private string _build_info;
			/// <summary>
			/// Required members are written even when they equal the default, so an account_type of
			/// 0 is still sent as the two bytes 8 and 0.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"account_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		  public int account_type
		  {
				get { return _account_type; }
				set { _account_type = value; }
		  }
			/// <summary>
			/// Strings are encoded as a length prefix followed by UTF-8 bytes. For example, a
			/// three-character ASCII token produces the key byte 18, a length of 3, and then the 3
			/// bytes.
			/// </summary>
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"user_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
		  public string user_token
		  {
				get { return _user_token; }
				set { _user_token = value; }
		  }
			/// <summary>
			/// build_info uses tag 3 here. RegisterUser uses tag 5 for its own build_info, so the
			/// same name maps to different field numbers across the two messages.
			/// </summary>
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"build_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		  public string build_info
		  {
				get { return _build_info; }
				set { _build_info = value; }
		  }
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	  }
		
	  [global::ProtoBuf.ProtoContract(Name=@"RegisterUser")]
	  public partial class RegisterUser : global::ProtoBuf.IExtensible
	  {
		  /// <summary>
		  /// This is the registration payload with six required members on tags 1 to 6. Each key
		  /// fits in one byte: for email, 6 &lt;&lt; 3 | 2 gives 50, where 2 is the
		  /// length-delimited wire type.
		  /// </summary>
		  public RegisterUser() {}
			/// <summary>
			/// As in LoginUser, none of these fields has an initializer. The strings are null and
			/// account_type is 0 until set.
			/// </summary>
			private int _account_type;
			private string _user_token;
			private string _nickname;
			private string _device_info;
			private string _build_info;
			private string _email;
			/// <summary>
			/// account_type and user_token reuse the tags and types of LoginUser's first two
			/// members, so those leading fields encode identically in both messages.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"account_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		  public int account_type
		  {
				get { return _account_type; }
				set { _account_type = value; }
		  }
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"user_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
		  public string user_token
		  {
				get { return _user_token; }
				set { _user_token = value; }
		  }
			/// <summary>
			/// nickname is required, so it is always written as a length-delimited field under tag
			/// 3.
			/// </summary>
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
		  public string nickname
		  {
				get { return _nickname; }
				set { _nickname = value; }
		  }
			/// <summary>
			/// Because tags rather than names carry the data, device_info and build_info decode
			/// correctly only if both peers agree on tags 4 and 5.
			/// </summary>
			[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"device_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		  public string device_info
		  {
				get { return _device_info; }
				set { _device_info = value; }
		  }
			[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"build_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		  public string build_info
		  {
				get { return _build_info; }
				set { _build_info = value; }
		  }
			/// <summary>
			/// email is the last required member. Its key byte is 50, as traced above for tag 6.
			/// </summary>
			[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"email", DataFormat = global::ProtoBuf.DataFormat.Default)]
		  public string email
		  {
				get { return _email; }
				set { _email = value; }
		  }
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	  }
		
	  [global::ProtoBuf.ProtoContract(Name=@"WithDrawUser")]
	  public partial class WithDrawUser : global::ProtoBuf.IExtensible
	  {
		  /// <summary>
		  /// The withdrawal payload repeats LoginUser's first two members with the same tags and
		  /// types. The two classes share no base type, so code must fill each one separately.
		  /// </summary>
		  public WithDrawUser() {}
			private int _account_type;
			private string _user_token;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"account_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		  public int account_type
		  {
				get { return _account_type; }
				set { _account_type = value; }
		  }
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"user_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
		  public string user_token
		  {
				get { return _user_token; }
				set { _user_token = value; }
		  }
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	  }
		
	  [global::ProtoBuf.ProtoContract(Name=@"GetInventory")]
	  public partial class GetInventory : global::ProtoBuf.IExtensible
	  {
		  /// <summary>
		  /// The inventory request carries a single required int. A value of 0 is still written, as
		  /// the two bytes 8 and 0.
		  /// </summary>
		  public GetInventory() {}
			private int _inven_type;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"inven_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		  public int inven_type
		  {
				get { return _inven_type; }
				set { _inven_type = value; }
		  }
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	  }
		
	  [global::ProtoBuf.ProtoContract(Name=@"TeamSetting")]
	  public partial class TeamSetting : global::ProtoBuf.IExtensible
	  {
		  /// <summary>
		  /// A team edit has a required enum type and team index, plus four optional int members
		  /// that are sent only when non-zero.
		  /// </summary>
		  public TeamSetting() {}
			/// <summary>
			/// The enum is written as its numeric value with varint encoding. Renaming enum members
			/// is wire-compatible, but renumbering them is not.
			/// </summary>
			private Define.TeamSettingType _type;
			private int _team_idx;
			/// <summary>
			/// These initializers of default(int), which is 0, match the DefaultValue attributes on
			/// the properties below. A new object and one decoded from a message that omitted these
			/// fields therefore end up with the same values.
			/// </summary>
			private int _target_slot = default(int);
			private int _move_slot = default(int);
			private int _hero_uid = default(int);
			private int _team_power = default(int);
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		  public Define.TeamSettingType type
		  {
				get { return _type; }
				set { _type = value; }
		  }
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"team_idx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		  public int team_idx
		  {
				get { return _team_idx; }
				set { _team_idx = value; }
		  }
			/// <summary>
			/// Because the DefaultValue is 0, a target_slot of 0 is never written, and the receiver
			/// cannot tell a deliberate 0 from an absent field. For example, target_slot 0 with
			/// move_slot 3 puts only tag 4 on the wire among the optional members.
			/// </summary>
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"target_slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
		  public int target_slot
		  {
				get { return _target_slot; }
				set { _target_slot = value; }
		  }
			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"move_slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
		  public int move_slot
		  {
				get { return _move_slot; }
				set { _move_slot = value; }
		  }
			/// <summary>
			/// hero_uid follows the same rule: 0 is omitted. Any non-zero value, including a
			/// negative one, is written, and a negative value costs 10 bytes as a varint.
			/// </summary>
			[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"hero_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
		  public int hero_uid
		  {
				get { return _hero_uid; }
				set { _hero_uid = value; }
		  }
			/// <summary>
			/// team_power is optional like the three members above, so a power of 0 leaves tag 6
			/// out of the message entirely.
			/// </summary>
			[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"team_power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
		  public int team_power
		  {
				get { return _team_power; }
				set { _team_power = value; }
		  }
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	  }
		
	  [global::ProtoBuf.ProtoContract(Name=@"StartStoryStage")]
	  public partial class StartStoryStage : global::ProtoBuf.IExtensible
	  {
		  /// <summary>
		  /// Both members are required, so a buff_gold of 0 is still written, unlike TeamSetting's
		  /// optional slots. For example, stage_id 5 with buff_gold 0 encodes as the four bytes 8,
		  /// 5, 16 and 0.
		  /// </summary>
		  public StartStoryStage() {}
			private int _stage_id;
			private int _buff_gold;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"stage_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		  public int stage_id
		  {
				get { return _stage_id; }
				set { _stage_id = value; }
		  }
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"buff_gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		  public int buff_gold
		  {
				get { return _buff_gold; }
				set { _buff_gold = value; }
		  }
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	  }
		
	  [global::ProtoBuf.ProtoContract(Name=@"EndStoryStage")]
	  public partial class EndStoryStage : global::ProtoBuf.IExtensible
	  {
		  /// <summary>
		  /// The stage-end payload has three required ints and an optional event_info object that
		  /// may be absent.
		  /// </summary>
		  public EndStoryStage() {}
			private int _stage_id;
			private int _team_index;
			private int _star_cnt;
			/// <summary>
			/// This reference field has no initializer and stays null unless it is assigned or
			/// decoded.
			/// </summary>
			private Common.EventQuestAction _event_info;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"stage_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int stage_id
			{
				get { return _stage_id; }
				set { _stage_id = value; }
			}
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"team_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int team_index
			{
				get { return _team_index; }
				set { _team_index = value; }
			}
			/// <summary>
			/// star_cnt is required, so a count of 0 is still sent under tag 3 rather than left
			/// out.
			/// </summary>
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"star_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int star_cnt
			{
				get { return _star_cnt; }
				set { _star_cnt = value; }
			}
			/// <summary>
			/// With a DefaultValue of null, nothing is written for tag 4 when event_info is null. A
			/// decoder that sees no tag 4 leaves the property null, so readers must handle that
			/// case.
			/// </summary>
			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"event_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue(null)]
			public Common.EventQuestAction event_info
			{
				get { return _event_info; }
				set { _event_info = value; }
			}
			/// <summary>
			/// EndStoryStage has its own extension store, separate from Request's. Unknown fields
			/// inside this payload are kept here rather than on the outer message.
			/// </summary>
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	  }
		
	}
}
#endregion
