/*
 * Declares protobuf-net message contracts nested in the partial Request class, each a plain data
 * holder whose properties map to numbered protobuf fields. The serializer matches fields by their
 * ProtoMember numbers and formats, not by the C# names, so a field number is the wire identity:
 * renumbering or reusing one breaks compatibility with any peer that encodes the same message.
 * Scalars are written as varints, and list properties are getter-only and filled in place during
 * deserialization. Several messages embed a Common.EventQuestAction as a nested sub-message.
 * Classes that implement GetExtensionObject keep fields they don't recognise in a lazily created
 * extension store, so those fields survive a decode and re-encode round trip.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace noblesse
{
	public partial class Request : global::ProtoBuf.IExtensible
	{
		
		public partial class GuildBattleMemberCombatInfo : global::ProtoBuf.IExtensible
		{
			private int _target_uid;
			/// <summary>
			/// Store for unknown fields. It stays null until protobuf-net asks for it with
			/// createIfMissing true, so a message that arrives with no extra fields allocates
			/// nothing here.
			/// </summary>
			private global::ProtoBuf.IExtension extensionObject;
			/// <summary>
			/// IsRequired makes protobuf-net write this field even when it is 0. TwosComplement
			/// encodes it as a plain varint after tag byte 08 (field 1, varint wire type), so 300
			/// goes out as 08 AC 02, while any negative value takes ten bytes.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"target_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int target_uid
			{
				get { return _target_uid; }
				set { _target_uid = value; }
			}
			/// <summary>
			/// Explicit interface implementation, so this hook is only reachable through
			/// IExtensible. Extensible.GetExtensionObject assigns a new store through the ref
			/// parameter when createIfMissing is true and none exists yet; otherwise it returns the
			/// current value, which may be null.
			/// </summary>
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
			
		/// <summary>
		/// target_guild_uid and target_pos are fields 1 and 2 here but fields 2 and 3 in
		/// GuildBattleMemberCombatEnd. The two messages therefore can't be read as each other, and
		/// code that copies between them must go by property name, not by field number.
		/// </summary>
		[ProtoContract(Name = @"GuildBattleMemberCombatStart")]
		public  class GuildBattleMemberCombatStart : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Public parameterless constructor that lets protobuf-net create the instance before
			/// it assigns decoded fields; the same pattern repeats in the classes below.
			/// </summary>
			public GuildBattleMemberCombatStart() {}
			
			private int _target_guild_uid;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"target_guild_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int target_guild_uid
			{
				get { return _target_guild_uid; }
				set { _target_guild_uid = value; }
			}
			
			private int _target_pos;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"target_pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int target_pos
			{
				get { return _target_pos; }
				set { _target_pos = value; }
			}
			
			/// <summary>
			/// Nested message with wire type 2: tag 1A for field 3, then the byte length, then the
			/// EventQuestAction's own fields. The constructor doesn't create one, so a caller must
			/// build and assign it before encoding.
			/// </summary>
			private Common.EventQuestAction _event_info;
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"event_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public Common.EventQuestAction event_info
			{
				get { return _event_info; }
				set { _event_info = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
			
		/// <summary>
		/// Starts with a required bool at field 1 and then the same two target ints as
		/// GuildBattleMemberCombatStart, shifted to fields 2 and 3.
		/// </summary>
		[ProtoContract(Name = @"GuildBattleMemberCombatEnd")]
		public  class GuildBattleMemberCombatEnd : global::ProtoBuf.IExtensible
		{
			public GuildBattleMemberCombatEnd() {}
			
			/// <summary>
			/// bool is a varint holding 0 or 1. Because the field is required, false is still sent
			/// as 08 00 instead of being omitted.
			/// </summary>
			private bool _combat_end_flag;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"combat_end_flag", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public bool combat_end_flag
			{
				get { return _combat_end_flag; }
				set { _combat_end_flag = value; }
			}
			
			private int _target_guild_uid;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"target_guild_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int target_guild_uid
			{
				get { return _target_guild_uid; }
				set { _target_guild_uid = value; }
			}
			
			private int _target_pos;
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"target_pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int target_pos
			{
				get { return _target_pos; }
				set { _target_pos = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
			
		/// <summary>
		/// Carries one required int. A guild_uid of 0 is still written, so the receiver can't tell
		/// an explicit 0 apart from an unset value.
		/// </summary>
		[ProtoContract(Name = @"GuildBattleDailyLog")]
		public  class GuildBattleDailyLog : global::ProtoBuf.IExtensible
		{
			public GuildBattleDailyLog() {}
			
			private int _guild_uid;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"guild_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int guild_uid
			{
				get { return _guild_uid; }
				set { _guild_uid = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
			
		/// <summary>
		/// The two slot values are separate fields 2 and 3, not a list, so exactly one value of
		/// each is sent and their order is fixed by field number. event_info sits at field 4, tag
		/// 22.
		/// </summary>
		[ProtoContract(Name = @"HeroRemodeling")]
		public  class HeroRemodeling : global::ProtoBuf.IExtensible
		{
			public HeroRemodeling() {}
			
			private int _lab_index;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"lab_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int lab_index
			{
				get { return _lab_index; }
				set { _lab_index = value; }
			}
			
			private int _slot_uid_1;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"slot_uid_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int slot_uid_1
			{
				get { return _slot_uid_1; }
				set { _slot_uid_1 = value; }
			}
			
			private int _slot_uid_2;
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"slot_uid_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int slot_uid_2
			{
				get { return _slot_uid_2; }
				set { _slot_uid_2 = value; }
			}
			
			private Common.EventQuestAction _event_info;
			[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"event_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public Common.EventQuestAction event_info
			{
				get { return _event_info; }
				set { _event_info = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
			
		/// <summary>
		/// Holds only a repeated field, so an instance with an empty list encodes to zero bytes.
		/// </summary>
		[ProtoContract(Name = @"SaveGuildBattlePosition")]
		public  class SaveGuildBattlePosition : global::ProtoBuf.IExtensible
		{
			public SaveGuildBattlePosition() {}
			
			/// <summary>
			/// No IsPacked is set, so each entry goes out as its own field-1 record: [3, 1] encodes
			/// as 08 03 08 01. The list is readonly and has no setter, so protobuf-net adds decoded
			/// items to this instance; merging into a reused object appends to whatever the list
			/// already holds.
			/// </summary>
			private readonly List<int> _position_list = new List<int>();
			[global::ProtoBuf.ProtoMember(1, Name=@"position_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public List<int> position_list
			{
				get { return _position_list; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
			
		/// <summary>
		/// Three required ints at fields 1 to 3, each written even when 0, so an all-default
		/// instance still encodes to six bytes (08 00 10 00 18 00).
		/// </summary>
		[ProtoContract(Name = @"RemodelingChange")]
		public  class RemodelingChange : global::ProtoBuf.IExtensible
		{
			public RemodelingChange() {}
			
			private int _target_hero_uid;
			/// <summary>
			/// Field 1 shares its number and type with WakeChange.target_hero_uid, so the two
			/// encodings of this first field are byte-identical.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"target_hero_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int target_hero_uid
			{
				get { return _target_hero_uid; }
				set { _target_hero_uid = value; }
			}
			
			private int _target_index;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"target_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int target_index
			{
				get { return _target_index; }
				set { _target_index = value; }
			}
			
			private int _change_index;
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"change_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int change_index
			{
				get { return _change_index; }
				set { _change_index = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
			
		/// <summary>
		/// Single required int at field 1. Any value, including 0, produces a two-byte-or-longer
		/// message starting with 08.
		/// </summary>
		[ProtoContract(Name = @"WakeChange")]
		public  class WakeChange : global::ProtoBuf.IExtensible
		{
			public WakeChange() {}
			
			private int _target_hero_uid;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"target_hero_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int target_hero_uid
			{
				get { return _target_hero_uid; }
				set { _target_hero_uid = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
			
		/// <summary>
		/// Same one-field layout as WakeChange, field 1 as a varint int. Only the contract name
		/// differs, and that name doesn't appear on the wire.
		/// </summary>
		[ProtoContract(Name = @"FriendShipFight")]
		public  class FriendShipFight : global::ProtoBuf.IExtensible
		{
			public FriendShipFight() {}
			
			private int _target_uid;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"target_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int target_uid
			{
				get { return _target_uid; }
				set { _target_uid = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
			
		/// <summary>
		/// Carries one enum value at field 1.
		/// </summary>
		[ProtoContract(Name = @"HallOfFame")]
		public  class HallOfFame : global::ProtoBuf.IExtensible
		{
			public HallOfFame() {}
			
			private Define.HallOfFameType _type;
			/// <summary>
			/// The enum is written as the varint of its numeric value, so renumbering a
			/// Define.HallOfFameType member changes what is sent even if the member name stays.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public Define.HallOfFameType type
			{
				get { return _type; }
				set { _type = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
			
		/// <summary>
		/// Its only field is the nested event_info at field 1, tag 0A, so the encoded message is
		/// that sub-message with a one-byte tag and a length prefix.
		/// </summary>
		[ProtoContract(Name = @"GuildAttend")]
		public  class GuildAttend : global::ProtoBuf.IExtensible
		{
			public GuildAttend() {}
			
			private Common.EventQuestAction _event_info;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"event_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public Common.EventQuestAction event_info
			{
				get { return _event_info; }
				set { _event_info = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
			
		/// <summary>
		/// target_step at field 1, then event_info at field 2 (tag 12).
		/// </summary>
		[ProtoContract(Name = @"StaminaBattleStart")]
		public  class StaminaBattleStart : global::ProtoBuf.IExtensible
		{
			public StaminaBattleStart() {}
			
			private int _target_step;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"target_step", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int target_step
			{
				get { return _target_step; }
				set { _target_step = value; }
			}
			
			private Common.EventQuestAction _event_info;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"event_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public Common.EventQuestAction event_info
			{
				get { return _event_info; }
				set { _event_info = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
			
		/// <summary>
		/// round_win is an int, not a bool, so counts or codes above 1 pass through unchanged.
		/// </summary>
		[ProtoContract(Name = @"StaminaBattleEnd")]
		public  class StaminaBattleEnd : global::ProtoBuf.IExtensible
		{
			public StaminaBattleEnd() {}
			
			private int _round_win;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"round_win", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int round_win
			{
				get { return _round_win; }
				set { _round_win = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
			
		/// <summary>
		/// Layout 1 type, 2 target_uid, 3 optional slot, 4 material_list, 5 event_info.
		/// UpgradeSoulWeapon and ComposeSoulWeapon below use the same layout, so they encode
		/// identically for equal values.
		/// </summary>
		[ProtoContract(Name = @"EquipEnchantMain")]
		public  class EquipEnchantMain : global::ProtoBuf.IExtensible
		{
			public EquipEnchantMain() {}
			
			private int _type;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int type
			{
				get { return _type; }
				set { _type = value; }
			}
			
			private int _target_uid;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"target_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int target_uid
			{
				get { return _target_uid; }
				set { _target_uid = value; }
			}
			
			private int _slot = 0;
			/// <summary>
			/// Optional with DefaultValue(0). protobuf-net skips the field when slot is 0, and on
			/// read an absent field leaves the initializer's 0, so an explicit 0 and an absent
			/// field decode the same. The initializer and the attribute must agree; otherwise an
			/// unsent field would decode to a different value than the sender held.
			/// </summary>
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(0)]
			public int slot
			{
				get { return _slot; }
				set { _slot = value; }
			}
			
			private readonly List<int> _material_list = new List<int>();
			/// <summary>
			/// Non-packed repeated field 4: [5, 7] encodes as 20 05 20 07. An empty list writes
			/// nothing.
			/// </summary>
			[global::ProtoBuf.ProtoMember(4, Name=@"material_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public List<int> material_list
			{
				get { return _material_list; }
			}
			
			private Common.EventQuestAction _event_info;
			/// <summary>
			/// Nested message at field 5, tag 2A followed by a length prefix.
			/// </summary>
			[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"event_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public Common.EventQuestAction event_info
			{
				get { return _event_info; }
				set { _event_info = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
			
		/// <summary>
		/// Two required ints followed by a repeated int list at field 3.
		/// </summary>
		[ProtoContract(Name = @"AdventureStart")]
		public  class AdventureStart : global::ProtoBuf.IExtensible
		{
			public AdventureStart() {}
			
			private int _adventure_index;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"adventure_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int adventure_index
			{
				get { return _adventure_index; }
				set { _adventure_index = value; }
			}
			
			private int _adventure_difficulty;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"adventure_difficulty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int adventure_difficulty
			{
				get { return _adventure_difficulty; }
				set { _adventure_difficulty = value; }
			}
			
			private readonly List<int> _character_list = new List<int>();
			/// <summary>
			/// Non-packed, so each id gets its own tag byte 18. Decoding appends to this
			/// getter-only list, and duplicates are kept as sent.
			/// </summary>
			[global::ProtoBuf.ProtoMember(3, Name=@"character_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public List<int> character_list
			{
				get { return _character_list; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
			
		/// <summary>
		/// adventure_index at field 1 matches AdventureStart, so a caller can pair the two messages
		/// by that value.
		/// </summary>
		[ProtoContract(Name = @"AdventureEnd")]
		public  class AdventureEnd : global::ProtoBuf.IExtensible
		{
			public AdventureEnd() {}
			
			private int _adventure_index;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"adventure_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int adventure_index
			{
				get { return _adventure_index; }
				set { _adventure_index = value; }
			}
			
			private int _decision_flag;
			/// <summary>
			/// Typed as int rather than bool, so any integer passes through and 0 is still written
			/// because the field is required.
			/// </summary>
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"decision_flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int decision_flag
			{
				get { return _decision_flag; }
				set { _decision_flag = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
			
		/// <summary>
		/// Single required int at field 1.
		/// </summary>
		[ProtoContract(Name = @"PowerWarfareZoneInfo")]
		public  class PowerWarfareZoneInfo : global::ProtoBuf.IExtensible
		{
			public PowerWarfareZoneInfo() {}
			
			private int _zone_number;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"zone_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int zone_number
			{
				get { return _zone_number; }
				set { _zone_number = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
			
		/// <summary>
		/// Fields 1 and 2 (zone_index, zone_number) match PowerWarfareCombatEnd in number and type.
		/// Field 3 differs: an int here, a bool there.
		/// </summary>
		[ProtoContract(Name = @"PowerWarfareCombatStart")]
		public  class PowerWarfareCombatStart : global::ProtoBuf.IExtensible
		{
			public PowerWarfareCombatStart() {}
			
			private int _zone_index;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"zone_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int zone_index
			{
				get { return _zone_index; }
				set { _zone_index = value; }
			}
			
			private int _zone_number;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"zone_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int zone_number
			{
				get { return _zone_number; }
				set { _zone_number = value; }
			}
			
			private int _difficulty_selection;
			/// <summary>
			/// Required varint at field 3, written even when 0.
			/// </summary>
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"difficulty_selection", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int difficulty_selection
			{
				get { return _difficulty_selection; }
				set { _difficulty_selection = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
			
		/// <summary>
		/// result_flag at field 3 is a bool, written as 18 00 or 18 01 because it is required.
		/// </summary>
		[ProtoContract(Name = @"PowerWarfareCombatEnd")]
		public  class PowerWarfareCombatEnd : global::ProtoBuf.IExtensible
		{
			public PowerWarfareCombatEnd() {}
			
			private int _zone_index;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"zone_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int zone_index
			{
				get { return _zone_index; }
				set { _zone_index = value; }
			}
			
			private int _zone_number;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"zone_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int zone_number
			{
				get { return _zone_number; }
				set { _zone_number = value; }
			}
			
			private bool _result_flag;
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"result_flag", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public bool result_flag
			{
				get { return _result_flag; }
				set { _result_flag = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
			
		/// <summary>
		/// An int at field 1 and a bool at field 2. Both are required, so cash_mode false still
		/// goes out as 10 00.
		/// </summary>
		[ProtoContract(Name = @"ChoiceOfPowerWarfare")]
		public  class ChoiceOfPowerWarfare : global::ProtoBuf.IExtensible
		{
			public ChoiceOfPowerWarfare() {}
			
			private int _power_warfare_uid;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"power_warfare_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int power_warfare_uid
			{
				get { return _power_warfare_uid; }
				set { _power_warfare_uid = value; }
			}
			
			private bool _cash_mode;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"cash_mode", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public bool cash_mode
			{
				get { return _cash_mode; }
				set { _cash_mode = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
			
		/// <summary>
		/// rank_type is a plain int at field 1 with no enum type behind it, so any value is
		/// accepted at this layer.
		/// </summary>
		[ProtoContract(Name = @"PowerWarfareRank")]
		public  class PowerWarfareRank : global::ProtoBuf.IExtensible
		{
			public PowerWarfareRank() {}
			
			private int _rank_type;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"rank_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int rank_type
			{
				get { return _rank_type; }
				set { _rank_type = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
			
		/// <summary>
		/// A repeated id list at field 1, then event_info at field 2 (tag 12).
		/// </summary>
		[ProtoContract(Name = @"CharacterDecomposition")]
		public  class CharacterDecomposition : global::ProtoBuf.IExtensible
		{
			public CharacterDecomposition() {}
			
			private readonly List<int> _character_uid_list = new List<int>();
			/// <summary>
			/// Non-packed, so [4, 9] encodes as 08 04 08 09. Decoding appends to this getter-only
			/// list rather than replacing it.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, Name=@"character_uid_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public List<int> character_uid_list
			{
				get { return _character_uid_list; }
			}
			
			private Common.EventQuestAction _event_info;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"event_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public Common.EventQuestAction event_info
			{
				get { return _event_info; }
				set { _event_info = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
			
		/// <summary>
		/// One required character_uid at field 1, then event_info at field 2, the same shape as
		/// StaminaBattleStart.
		/// </summary>
		[ProtoContract(Name = @"TranscendingLimits")]
		public  class TranscendingLimits : global::ProtoBuf.IExtensible
		{
			public TranscendingLimits() {}
			
			private int _character_uid;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"character_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int character_uid
			{
				get { return _character_uid; }
				set { _character_uid = value; }
			}
			
			private Common.EventQuestAction _event_info;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"event_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public Common.EventQuestAction event_info
			{
				get { return _event_info; }
				set { _event_info = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
			
		/// <summary>
		/// Same five-field layout as EquipEnchantMain: type, target_uid, optional slot,
		/// material_list and event_info at fields 1 to 5.
		/// </summary>
		[ProtoContract(Name = @"UpgradeSoulWeapon")]
		public  class UpgradeSoulWeapon : global::ProtoBuf.IExtensible
		{
			public UpgradeSoulWeapon() {}
			
			private int _type;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int type
			{
				get { return _type; }
				set { _type = value; }
			}
			
			private int _target_uid;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"target_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int target_uid
			{
				get { return _target_uid; }
				set { _target_uid = value; }
			}
			
			private int _slot = 0;
			/// <summary>
			/// As in EquipEnchantMain, a slot of 0 is omitted on encode and restored from the 0
			/// initializer on decode.
			/// </summary>
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(0)]
			public int slot
			{
				get { return _slot; }
				set { _slot = value; }
			}
			
			private readonly List<int> _material_list = new List<int>();
			/// <summary>
			/// Non-packed repeated field 4 with tag 20 per entry; decoded items are appended to the
			/// existing list.
			/// </summary>
			[global::ProtoBuf.ProtoMember(4, Name=@"material_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public List<int> material_list
			{
				get { return _material_list; }
			}
			
			private Common.EventQuestAction _event_info;
			[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"event_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public Common.EventQuestAction event_info
			{
				get { return _event_info; }
				set { _event_info = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
			
		/// <summary>
		/// Same field layout as UpgradeSoulWeapon and EquipEnchantMain, so equal values produce
		/// identical bytes in all three.
		/// </summary>
		[ProtoContract(Name = @"ComposeSoulWeapon")]
		public  class ComposeSoulWeapon : global::ProtoBuf.IExtensible
		{
			public ComposeSoulWeapon() {}
			
			private int _type;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int type
			{
				get { return _type; }
				set { _type = value; }
			}
			
			private int _target_uid;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"target_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int target_uid
			{
				get { return _target_uid; }
				set { _target_uid = value; }
			}
			
			private int _slot = 0;
			/// <summary>
			/// Optional and omitted when 0, matching the initializer, so the receiver sees 0 either
			/// way.
			/// </summary>
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(0)]
			public int slot
			{
				get { return _slot; }
				set { _slot = value; }
			}
			
			private readonly List<int> _material_list = new List<int>();
			/// <summary>
			/// Entries are written one per tag in list order, and decoding appends them in the
			/// order received.
			/// </summary>
			[global::ProtoBuf.ProtoMember(4, Name=@"material_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public List<int> material_list
			{
				get { return _material_list; }
			}
			
			private Common.EventQuestAction _event_info;
			[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"event_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public Common.EventQuestAction event_info
			{
				get { return _event_info; }
				set { _event_info = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
			
		/// <summary>
		/// Three required ints at fields 1 to 3. lab_index matches the name used in HeroRemodeling
		/// but sits at field 2 here instead of field 1.
		/// </summary>
		[ProtoContract(Name = @"GetPostImproveItem")]
		public  class GetPostImproveItem : global::ProtoBuf.IExtensible
		{
			public GetPostImproveItem() {}
			
			private int _post_uid;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"post_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int post_uid
			{
				get { return _post_uid; }
				set { _post_uid = value; }
			}
			
			private int _lab_index;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"lab_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int lab_index
			{
				get { return _lab_index; }
				set { _lab_index = value; }
			}
			
			private int _target_uid;
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"target_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int target_uid
			{
				get { return _target_uid; }
				set { _target_uid = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
			
		[ProtoContract(Name = @"SetHeroCostume")]
		public partial class SetHeroCostume : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Public parameterless constructor for protobuf-net to create the instance before it
			/// sets fields.
			/// </summary>
			public SetHeroCostume() {}
			
			private int _hero_uid;
			/// <summary>
			/// Required varint at field 1, tag 08, written even when 0.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"hero_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int hero_uid
			{
				get { return _hero_uid; }
				set { _hero_uid = value; }
			}
			
			private int _costume_index;
			private global::ProtoBuf.IExtension extensionObject;
		}
	}
			
	
}
