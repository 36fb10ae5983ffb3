// Request messages the serializer names and the other Request files lack.
using System.Collections.Generic;
namespace noblesse
{
	public partial class Request : global::ProtoBuf.IExtensible
	{
		[global::ProtoBuf.ProtoContract(Name=@"AccessReward")]
		public partial class AccessReward : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// access_index is wire field 1 and marked required, so protobuf-net writes it even
			/// when it is 0. With TwosComplement it is a plain varint: 5 becomes the two bytes 08
			/// 05, which are tag 1 with wire type 0 followed by the value. A negative value takes
			/// ten bytes after the tag, because the int is sign-extended to 64 bits before varint
			/// encoding.
			/// </summary>
			private int _access_index;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"access_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int access_index
			{
				get { return _access_index; }
				set { _access_index = value; }
			}
			/// <summary>
			/// event_info is field 2, a nested message written length-delimited under tag byte
			/// 0x12. It is optional and has no default, so a null value is left off the wire and
			/// the receiver reads null back. A message holding only access_index 5 is therefore
			/// just 08 05.
			/// </summary>
			private Common.EventQuestAction _event_info;
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"event_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public Common.EventQuestAction event_info
			{
				get { return _event_info; }
				set { _event_info = value; }
			}

			/// <summary>
			/// Holds the raw bytes of any field numbers this class does not declare. Data from a
			/// peer whose schema has more fields survives a read and is written back out on the
			/// next serialize instead of being dropped. The field stays null until protobuf-net
			/// asks for the buffer with createIfMissing set to true.
			/// </summary>
			private global::ProtoBuf.IExtension extensionObject;
			/// <summary>
			/// This is an explicit interface implementation, so it can be reached only through an
			/// IExtensible reference. Extensible.GetExtensionObject returns the stored buffer if
			/// one exists. When createIfMissing is true it creates a buffer and stores it in the
			/// ref field. Otherwise it can return null for an object that has never received
			/// unknown fields.
			/// </summary>
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"AccountLink")]
		public partial class AccountLink : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// user_token is optional, so a null token is simply omitted from the encoded message.
			/// link_user_token below follows the same rule.
			/// </summary>
			private string _user_token;
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string user_token
			{
				get { return _user_token; }
				set { _user_token = value; }
			}
			/// <summary>
			/// link_account_type sits between the two tokens as field 2 and is required, so it is
			/// written even when it is 0. The numbers 1 to 3 decide how the peer matches each
			/// value; the declaration order and the property names play no part in that matching.
			/// </summary>
			private int _link_account_type;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"link_account_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int link_account_type
			{
				get { return _link_account_type; }
				set { _link_account_type = value; }
			}
			/// <summary>
			/// link_user_token is field 3, so its tag byte is 0x1A, with wire type 2 for a
			/// length-delimited string. A message with both tokens null still carries
			/// link_account_type and encodes as 10 followed by that value's varint.
			/// </summary>
			private string _link_user_token;
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"link_user_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string link_user_token
			{
				get { return _link_user_token; }
				set { _link_user_token = value; }
			}

			/// <summary>
			/// This is the same unknown-field buffer pattern that every class here carries. Each
			/// instance keeps its own buffer, so unknown data read into one message object is never
			/// shared with another.
			/// </summary>
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"CancelWithDrawUser")]
		public partial class CancelWithDrawUser : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// account_type is field 1 and user_token is field 2, the reverse of AccountLink, where
			/// the token comes first. Each contract numbers its own fields, so the two layouts are
			/// independent and bytes from one type can't be read correctly as the other.
			/// </summary>
			private int _account_type;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"account_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int account_type
			{
				get { return _account_type; }
				set { _account_type = value; }
			}
			private string _user_token;
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string user_token
			{
				get { return _user_token; }
				set { _user_token = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"ChangeNickName")]
		public partial class ChangeNickName : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// change_nickname is optional, so a null value sends a message holding only
			/// create_flag. A set value is written as tag 0x0A, then a length varint, then the
			/// string's UTF-8 bytes.
			/// </summary>
			private string _change_nickname;
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"change_nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string change_nickname
			{
				get { return _change_nickname; }
				set { _change_nickname = value; }
			}
			/// <summary>
			/// create_flag is required, so it appears on the wire whichever value it holds: 10 00
			/// for false or 10 01 for true.
			/// </summary>
			private bool _create_flag;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"create_flag", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public bool create_flag
			{
				get { return _create_flag; }
				set { _create_flag = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"ClearStageList")]
		public partial class ClearStageList : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// stage_type is required and always written. The act field below is optional and
			/// declares 0 as its default.
			/// </summary>
			private int _stage_type;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"stage_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int stage_type
			{
				get { return _stage_type; }
				set { _stage_type = value; }
			}
			/// <summary>
			/// act carries DefaultValue(0) and is not required, so protobuf-net leaves it off the
			/// wire whenever it is 0. A receiver that finds no field 2 keeps 0, so act 0 and a
			/// missing act read back the same. For example, stage_type 4 with act 0 encodes as just
			/// 08 04, and with act 2 it becomes 08 04 10 02.
			/// </summary>
			private int _act;
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"act", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int act
			{
				get { return _act; }
				set { _act = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"CollectionReward")]
		public partial class CollectionReward : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Both members are required ints, so every instance serializes to at least two tagged
			/// varints, 08 and 10, each followed by its value, even when both values are 0.
			/// collect_type 1 with collect_group 7 gives 08 01 10 07.
			/// </summary>
			private int _collect_type;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"collect_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int collect_type
			{
				get { return _collect_type; }
				set { _collect_type = value; }
			}
			/// <summary>
			/// collect_group is field 2. Its tag byte 0x10 comes from (2 &lt;&lt; 3) | 0, the field
			/// number shifted past the three wire-type bits.
			/// </summary>
			private int _collect_group;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"collect_group", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int collect_group
			{
				get { return _collect_group; }
				set { _collect_group = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"CombinationHero")]
		public partial class CombinationHero : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// index and all six slot uids are required, so all seven fields go on the wire every
			/// time. A slot has no null or absent form here and travels as whatever int the caller
			/// sets, including 0.
			/// </summary>
			private int _index;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int index
			{
				get { return _index; }
				set { _index = value; }
			}
			/// <summary>
			/// The slots occupy fields 2 through 7 in order, so slot1_uid through slot6_uid map one
			/// to one onto tags 0x10, 0x18, 0x20, 0x28, 0x30 and 0x38.
			/// </summary>
			private int _slot1_uid;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"slot1_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int slot1_uid
			{
				get { return _slot1_uid; }
				set { _slot1_uid = value; }
			}
			private int _slot2_uid;
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"slot2_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int slot2_uid
			{
				get { return _slot2_uid; }
				set { _slot2_uid = value; }
			}
			private int _slot3_uid;
			[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"slot3_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int slot3_uid
			{
				get { return _slot3_uid; }
				set { _slot3_uid = value; }
			}
			private int _slot4_uid;
			[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"slot4_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int slot4_uid
			{
				get { return _slot4_uid; }
				set { _slot4_uid = value; }
			}
			private int _slot5_uid;
			[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"slot5_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int slot5_uid
			{
				get { return _slot5_uid; }
				set { _slot5_uid = value; }
			}
			/// <summary>
			/// slot6_uid is field 7, so its tag byte is 0x38. A value of 300 is written as 38 AC 02
			/// because 300 needs two varint bytes: the low seven bits 0x2C with the continuation
			/// bit set give 0xAC, and the remaining 2 follows.
			/// </summary>
			private int _slot6_uid;
			[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"slot6_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int slot6_uid
			{
				get { return _slot6_uid; }
				set { _slot6_uid = value; }
			}

			/// <summary>
			/// Unknown fields from a wider CombinationHero, for example an eighth slot under field
			/// 8, land in this buffer. They stay there rather than in any property.
			/// </summary>
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"ConvertHeroStone")]
		public partial class ConvertHeroStone : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// hero_uid is the only required member. The event_info sub-message may be null and is
			/// then omitted, leaving a message of just the uid; uid 12 gives 08 0C.
			/// </summary>
			private int _hero_uid;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"hero_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int hero_uid
			{
				get { return _hero_uid; }
				set { _hero_uid = value; }
			}
			/// <summary>
			/// event_info uses the same field number 2 as in AccessReward, but the numbers are
			/// scoped per contract, so the match between the two classes is coincidental on the
			/// wire.
			/// </summary>
			private Common.EventQuestAction _event_info;
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"event_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public Common.EventQuestAction event_info
			{
				get { return _event_info; }
				set { _event_info = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"DeleteTeamAll")]
		public partial class DeleteTeamAll : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// This is a single required int in field 1. An encoded instance is always exactly the
			/// tag byte 0x08 plus one varint of one to ten bytes, depending on the value's size and
			/// sign.
			/// </summary>
			private int _item_uid;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"item_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int item_uid
			{
				get { return _item_uid; }
				set { _item_uid = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"DirectLogin")]
		public partial class DirectLogin : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// account_type is required. The two strings after it are optional and are dropped when
			/// null, so the smallest encoding is two bytes, such as 08 01.
			/// </summary>
			private int _account_type;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"account_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int account_type
			{
				get { return _account_type; }
				set { _account_type = value; }
			}
			private string _user_token;
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string user_token
			{
				get { return _user_token; }
				set { _user_token = value; }
			}
			/// <summary>
			/// build_info is field 3 with tag byte 0x1A. A receiver whose contract lacks field 3
			/// can keep the bytes in its own extension buffer, just as the extensionObject members
			/// here do on this side.
			/// </summary>
			private string _build_info;
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"build_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string build_info
			{
				get { return _build_info; }
				set { _build_info = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"EnchantEquipItem")]
		public partial class EnchantEquipItem : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// type and target_uid are required. slot is optional with a default of 0,
			/// material_list is repeated, and event_info is an optional sub-message, so five fields
			/// are possible but only two are always present.
			/// </summary>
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
			/// <summary>
			/// Because slot has DefaultValue(0) and is optional, a slot of 0 is never written. A
			/// sender therefore can't distinguish slot 0 from leaving slot unset; both read back as
			/// 0.
			/// </summary>
			private int _slot;
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int slot
			{
				get { return _slot; }
				set { _slot = value; }
			}
			/// <summary>
			/// The list is created once and exposed through a getter only, so callers fill it with
			/// Add rather than assigning a new list, and protobuf-net adds decoded elements to this
			/// same instance. The list is not packed, so each element gets its own tag: [7, 9] is
			/// written 20 07 20 09. An empty list writes nothing. Deserializing into an instance
			/// that already holds elements appends to them.
			/// </summary>
			private readonly List<int> _material_list = new List<int>();
			[global::ProtoBuf.ProtoMember(4, Name=@"material_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public List<int> material_list
			{
				get { return _material_list; }
			}
			/// <summary>
			/// event_info is field 5 here, not 2 as in AccessReward. The same property name carries
			/// a different field number in each class, so numbers must be copied per class.
			/// </summary>
			private Common.EventQuestAction _event_info;
			[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"event_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public Common.EventQuestAction event_info
			{
				get { return _event_info; }
				set { _event_info = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"EndDailyDungeon")]
		public partial class EndDailyDungeon : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// dungeon_id and team_index are both required and are written even at 0. event_info
			/// follows as optional field 3, so dungeon 2 with team 1 and no event info is 08 02 10
			/// 01.
			/// </summary>
			private int _dungeon_id;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"dungeon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int dungeon_id
			{
				get { return _dungeon_id; }
				set { _dungeon_id = value; }
			}
			private int _team_index;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"team_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int team_index
			{
				get { return _team_index; }
				set { _team_index = value; }
			}
			private Common.EventQuestAction _event_info;
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"event_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public Common.EventQuestAction event_info
			{
				get { return _event_info; }
				set { _event_info = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"EndTowerDungeon")]
		public partial class EndTowerDungeon : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// This has the same shape as EndDailyDungeon minus team_index: stage_id is field 1 and
			/// event_info moves up to field 2.
			/// </summary>
			private int _stage_id;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"stage_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int stage_id
			{
				get { return _stage_id; }
				set { _stage_id = value; }
			}
			private Common.EventQuestAction _event_info;
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"event_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public Common.EventQuestAction event_info
			{
				get { return _event_info; }
				set { _event_info = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"EndWaveDungeon")]
		public partial class EndWaveDungeon : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Both members are optional nested messages, so an instance with both left null
			/// serializes to zero bytes, and the receiver then sees both as null.
			/// </summary>
			private Common.WaveInfo _wave_info;
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"wave_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public Common.WaveInfo wave_info
			{
				get { return _wave_info; }
				set { _wave_info = value; }
			}
			/// <summary>
			/// When both sub-messages are set, each is written with a length prefix, wave_info
			/// under 0x0A and event_info under 0x12. A reader can therefore skip either one without
			/// parsing its contents.
			/// </summary>
			private Common.EventQuestAction _event_info;
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"event_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public Common.EventQuestAction event_info
			{
				get { return _event_info; }
				set { _event_info = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"EquipItem")]
		public partial class EquipItem : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// type, hero_uid and slot are required. equip_uid is the only optional field in this
			/// contract.
			/// </summary>
			private int _type;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int type
			{
				get { return _type; }
				set { _type = value; }
			}
			private int _hero_uid;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"hero_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int hero_uid
			{
				get { return _hero_uid; }
				set { _hero_uid = value; }
			}
			/// <summary>
			/// equip_uid carries DefaultValue(0), so an equip_uid of 0 is never written and the
			/// receiver keeps 0. A request with type 1, hero 5, equip 0 and slot 2 serializes as 08
			/// 01 10 05 20 02, skipping field 3.
			/// </summary>
			private int _equip_uid;
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"equip_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int equip_uid
			{
				get { return _equip_uid; }
				set { _equip_uid = value; }
			}
			/// <summary>
			/// slot is field 4 and required. When equip_uid is 0, the tags jump from 0x10 to 0x20,
			/// and that gap is the normal result of omitting the default.
			/// </summary>
			private int _slot;
			[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int slot
			{
				get { return _slot; }
				set { _slot = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"EquipItemAllRelease")]
		public partial class EquipItemAllRelease : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// hero_uid is the only scalar here, required as field 1. The uid list that follows may
			/// be empty.
			/// </summary>
			private int _hero_uid;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"hero_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int hero_uid
			{
				get { return _hero_uid; }
				set { _hero_uid = value; }
			}
			/// <summary>
			/// Like every list in this file, equip_uid_list has only a getter and no IsRequired
			/// flag. An empty list is sent as nothing, so a receiver can't tell it apart from a
			/// sender that never wrote the field.
			/// </summary>
			private readonly List<int> _equip_uid_list = new List<int>();
			[global::ProtoBuf.ProtoMember(2, Name=@"equip_uid_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public List<int> equip_uid_list
			{
				get { return _equip_uid_list; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"EquipOptionChange")]
		public partial class EquipOptionChange : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// change_type is field 1, required, and typed as an enum from Define. Because it is
			/// required, it is sent even when it holds the enum's zero value.
			/// </summary>
			private Define.OptionChangeType _change_type;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"change_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public Define.OptionChangeType change_type
			{
				get { return _change_type; }
				set { _change_type = value; }
			}
			private int _hero_uid;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"hero_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int hero_uid
			{
				get { return _hero_uid; }
				set { _hero_uid = value; }
			}
			/// <summary>
			/// Every member here is required, including equip_uid, which is optional in EquipItem.
			/// Each contract sets its own rule per field, so the same name can behave differently
			/// between classes.
			/// </summary>
			private int _equip_uid;
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"equip_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int equip_uid
			{
				get { return _equip_uid; }
				set { _equip_uid = value; }
			}
			private int _slot;
			[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int slot
			{
				get { return _slot; }
				set { _slot = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"EventQuestReward")]
		public partial class EventQuestReward : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// These are two required ints in fields 1 and 2. quest_type 3 with quest_index 10
			/// encodes as 08 03 10 0A.
			/// </summary>
			private int _quest_type;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"quest_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int quest_type
			{
				get { return _quest_type; }
				set { _quest_type = value; }
			}
			private int _quest_index;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"quest_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int quest_index
			{
				get { return _quest_index; }
				set { _quest_index = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"EvolutionEquipItem")]
		public partial class EvolutionEquipItem : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// The first three fields match EnchantEquipItem: type, target_uid and an optional slot
			/// defaulting to 0. There is no material list, so event_info takes field 4 here instead
			/// of 5.
			/// </summary>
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
			/// <summary>
			/// slot follows the same omit-at-zero rule as in EnchantEquipItem. Type 1, target 9 and
			/// slot 0 encode as 08 01 10 09 only.
			/// </summary>
			private int _slot;
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int slot
			{
				get { return _slot; }
				set { _slot = value; }
			}
			private Common.EventQuestAction _event_info;
			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"event_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public Common.EventQuestAction event_info
			{
				get { return _event_info; }
				set { _event_info = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"FindAccountInfo")]
		public partial class FindAccountInfo : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// This uses the same two fields and numbers as CancelWithDrawUser, with account_type
			/// required and user_token optional. Its contract name differs, so the serializer
			/// treats the two as unrelated types.
			/// </summary>
			private int _account_type;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"account_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int account_type
			{
				get { return _account_type; }
				set { _account_type = value; }
			}
			private string _user_token;
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string user_token
			{
				get { return _user_token; }
				set { _user_token = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"GetFriendList")]
		public partial class GetFriendList : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// type is a Define.GetFriendType enum marked required, so even the enum's zero member
			/// is written to the wire.
			/// </summary>
			private Define.GetFriendType _type;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public Define.GetFriendType type
			{
				get { return _type; }
				set { _type = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"GetLastLoginUpdate")]
		public partial class GetLastLoginUpdate : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// The whole message is one repeated int field. An instance with an empty target_list
			/// serializes to zero bytes. Reading zero bytes gives back an instance whose list is
			/// empty, not null, because the field initializer always creates it.
			/// </summary>
			private readonly List<int> _target_list = new List<int>();
			[global::ProtoBuf.ProtoMember(1, Name=@"target_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public List<int> target_list
			{
				get { return _target_list; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"GuildEditJoinOption")]
		public partial class GuildEditJoinOption : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// This is a single required int, written as tag 0x08 and its varint even when it is 0.
			/// </summary>
			private int _join_option;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"join_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int join_option
			{
				get { return _join_option; }
				set { _join_option = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"GuildMemberKick")]
		public partial class GuildMemberKick : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// kick_type and member_uid are both required. member_uid 1000 is written 10 E8 07
			/// after the kick_type bytes, since 1000 needs two varint bytes.
			/// </summary>
			private int _kick_type;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"kick_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int kick_type
			{
				get { return _kick_type; }
				set { _kick_type = value; }
			}
			private int _member_uid;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"member_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int member_uid
			{
				get { return _member_uid; }
				set { _member_uid = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"GuildRaidEnd")]
		public partial class GuildRaidEnd : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// boss_damage is an int, so it holds at most 2147483647. With TwosComplement, a
			/// negative value costs ten bytes after the tag. Zero still takes one byte because the
			/// field is required.
			/// </summary>
			private int _boss_damage;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"boss_damage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int boss_damage
			{
				get { return _boss_damage; }
				set { _boss_damage = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"GuildRaidHeroAdd")]
		public partial class GuildRaidHeroAdd : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// The single required int sits in field 1. Unknown extra fields from the peer go to
			/// the extension buffer below.
			/// </summary>
			private int _add_hero_uid;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"add_hero_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int add_hero_uid
			{
				get { return _add_hero_uid; }
				set { _add_hero_uid = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"GuildRaidStart")]
		public partial class GuildRaidStart : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// These are three independent repeated int lists in fields 1 to 3. Nothing in this
			/// class ties their lengths together, so any pairing between elements of different
			/// lists is left to the code that fills them.
			/// </summary>
			private readonly List<int> _add_group_id = new List<int>();
			[global::ProtoBuf.ProtoMember(1, Name=@"add_group_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public List<int> add_group_id
			{
				get { return _add_group_id; }
			}
			/// <summary>
			/// hero_uids keeps its element order on the wire, because each element is written in
			/// list order under its own 0x10 tag and read back in the same order.
			/// </summary>
			private readonly List<int> _hero_uids = new List<int>();
			[global::ProtoBuf.ProtoMember(2, Name=@"hero_uids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public List<int> hero_uids
			{
				get { return _hero_uids; }
			}
			private readonly List<int> _help_member_uids = new List<int>();
			[global::ProtoBuf.ProtoMember(3, Name=@"help_member_uids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public List<int> help_member_uids
			{
				get { return _help_member_uids; }
			}
			/// <summary>
			/// event_info is field 4, after the three lists. A message with all lists empty and
			/// event_info null serializes to zero bytes.
			/// </summary>
			private Common.EventQuestAction _event_info;
			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"event_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public Common.EventQuestAction event_info
			{
				get { return _event_info; }
				set { _event_info = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"HeroCompose")]
		public partial class HeroCompose : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// hero_uid and delete_uid are separate required fields 1 and 2. This class enforces no
			/// rule that they differ.
			/// </summary>
			private int _hero_uid;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"hero_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int hero_uid
			{
				get { return _hero_uid; }
				set { _hero_uid = value; }
			}
			private int _delete_uid;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"delete_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int delete_uid
			{
				get { return _delete_uid; }
				set { _delete_uid = value; }
			}
			private Common.EventQuestAction _event_info;
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"event_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public Common.EventQuestAction event_info
			{
				get { return _event_info; }
				set { _event_info = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"HeroEnchant")]
		public partial class HeroEnchant : global::ProtoBuf.IExtensible
		{
			private int _hero_uid;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"hero_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int hero_uid
			{
				get { return _hero_uid; }
				set { _hero_uid = value; }
			}
			/// <summary>
			/// material_list here is field 2, while EnchantEquipItem's list of the same name is
			/// field 4. Only the number counts on the wire, so shared schemas must match numbers,
			/// not names.
			/// </summary>
			private readonly List<int> _material_list = new List<int>();
			[global::ProtoBuf.ProtoMember(2, Name=@"material_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public List<int> material_list
			{
				get { return _material_list; }
			}
			private Common.EventQuestAction _event_info;
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"event_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public Common.EventQuestAction event_info
			{
				get { return _event_info; }
				set { _event_info = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"HeroEvolution")]
		public partial class HeroEvolution : global::ProtoBuf.IExtensible
		{
			private int _hero_uid;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"hero_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int hero_uid
			{
				get { return _hero_uid; }
				set { _hero_uid = value; }
			}
			/// <summary>
			/// material_uids repeats with one tag per element. Uids 3 and 4 add 10 03 10 04 after
			/// the hero_uid bytes.
			/// </summary>
			private readonly List<int> _material_uids = new List<int>();
			[global::ProtoBuf.ProtoMember(2, Name=@"material_uids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public List<int> material_uids
			{
				get { return _material_uids; }
			}
			private Common.EventQuestAction _event_info;
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"event_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public Common.EventQuestAction event_info
			{
				get { return _event_info; }
				set { _event_info = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"HeroSkillEnchant")]
		public partial class HeroSkillEnchant : global::ProtoBuf.IExtensible
		{
			private int _hero_uid;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"hero_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int hero_uid
			{
				get { return _hero_uid; }
				set { _hero_uid = value; }
			}
			private int _skill_id;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"skill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int skill_id
			{
				get { return _skill_id; }
				set { _skill_id = value; }
			}
			/// <summary>
			/// event_info is required here, as in HeroTranscend and HeroWake, while the other
			/// event_info members in this file are optional. Keeping the flag in step with the
			/// peer's schema for this message keeps both sides agreeing on this field.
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
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"HeroTranscend")]
		public partial class HeroTranscend : global::ProtoBuf.IExtensible
		{
			private int _hero_uid;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"hero_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int hero_uid
			{
				get { return _hero_uid; }
				set { _hero_uid = value; }
			}
			/// <summary>
			/// material_uid is a single required int, unlike the material lists in HeroEnchant and
			/// HeroEvolution, so only one value travels in field 2.
			/// </summary>
			private int _material_uid;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"material_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int material_uid
			{
				get { return _material_uid; }
				set { _material_uid = value; }
			}
			private Common.EventQuestAction _event_info;
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"event_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public Common.EventQuestAction event_info
			{
				get { return _event_info; }
				set { _event_info = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"HeroWake")]
		public partial class HeroWake : global::ProtoBuf.IExtensible
		{
			private int _hero_uid;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"hero_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int hero_uid
			{
				get { return _hero_uid; }
				set { _hero_uid = value; }
			}
			/// <summary>
			/// select_id is required, like hero_uid, so both ints are written before the required
			/// event_info message under tag 0x1A.
			/// </summary>
			private int _select_id;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"select_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int select_id
			{
				get { return _select_id; }
				set { _select_id = value; }
			}
			private Common.EventQuestAction _event_info;
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"event_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public Common.EventQuestAction event_info
			{
				get { return _event_info; }
				set { _event_info = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"InvenExtend")]
		public partial class InvenExtend : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// This is a single required int. An encoded instance is 08 followed by the varint of
			/// inven_type.
			/// </summary>
			private int _inven_type;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"inven_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int inven_type
			{
				get { return _inven_type; }
				set { _inven_type = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"ItemLock")]
		public partial class ItemLock : global::ProtoBuf.IExtensible
		{
			private int _inven_type;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"inven_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int inven_type
			{
				get { return _inven_type; }
				set { _inven_type = value; }
			}
			private int _item_uid;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"item_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int item_uid
			{
				get { return _item_uid; }
				set { _item_uid = value; }
			}
			/// <summary>
			/// is_lock is required, so unlocking sends 18 00 explicitly rather than leaving the
			/// field out.
			/// </summary>
			private bool _is_lock;
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"is_lock", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public bool is_lock
			{
				get { return _is_lock; }
				set { _is_lock = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"PackageItemShop")]
		public partial class PackageItemShop : global::ProtoBuf.IExtensible
		{
			private int _package_item;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"package_item", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int package_item
			{
				get { return _package_item; }
				set { _package_item = value; }
			}
			/// <summary>
			/// receipt is a required nested Common.Receipt, written length-delimited under tag
			/// 0x12. Apart from the three required event_info fields, it is the only required
			/// message-typed member in this file.
			/// </summary>
			private Common.Receipt _receipt;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"receipt", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public Common.Receipt receipt
			{
				get { return _receipt; }
				set { _receipt = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"RewardPackageItem")]
		public partial class RewardPackageItem : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// This shares package_item as field 1 with PackageItemShop, but pairs it with a
			/// required reward_id int instead of a receipt.
			/// </summary>
			private int _package_item;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"package_item", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int package_item
			{
				get { return _package_item; }
				set { _package_item = value; }
			}
			private int _reward_id;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"reward_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int reward_id
			{
				get { return _reward_id; }
				set { _reward_id = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"SellItem")]
		public partial class SellItem : global::ProtoBuf.IExtensible
		{
			private int _inven_type;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"inven_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int inven_type
			{
				get { return _inven_type; }
				set { _inven_type = value; }
			}
			/// <summary>
			/// uid_list is the only list here. A SellItem with no uids still carries inven_type
			/// because that field is required, so its smallest encoding is two bytes, such as 08
			/// 01.
			/// </summary>
			private readonly List<int> _uid_list = new List<int>();
			[global::ProtoBuf.ProtoMember(2, Name=@"uid_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public List<int> uid_list
			{
				get { return _uid_list; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"SetCollection")]
		public partial class SetCollection : global::ProtoBuf.IExtensible
		{
			private int _collect_type;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"collect_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int collect_type
			{
				get { return _collect_type; }
				set { _collect_type = value; }
			}
			/// <summary>
			/// hero_group repeats under tag 0x10. Duplicate values are kept as written, because a
			/// List imposes no uniqueness.
			/// </summary>
			private readonly List<int> _hero_group = new List<int>();
			[global::ProtoBuf.ProtoMember(2, Name=@"hero_group", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public List<int> hero_group
			{
				get { return _hero_group; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"SetTutorialLv")]
		public partial class SetTutorialLv : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// This is a single required int in field 1, sent even when the level is 0.
			/// </summary>
			private int _tutorial_lv;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"tutorial_lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int tutorial_lv
			{
				get { return _tutorial_lv; }
				set { _tutorial_lv = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"StartDailyDungeon")]
		public partial class StartDailyDungeon : global::ProtoBuf.IExtensible
		{
			private int _dungeon_id;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"dungeon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int dungeon_id
			{
				get { return _dungeon_id; }
				set { _dungeon_id = value; }
			}
			/// <summary>
			/// buff_gold and is_cash are both required. is_cash false is written as 18 00, so
			/// dungeon 1 with buff 0 and no cash encodes as 08 01 10 00 18 00.
			/// </summary>
			private int _buff_gold;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"buff_gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int buff_gold
			{
				get { return _buff_gold; }
				set { _buff_gold = value; }
			}
			private bool _is_cash;
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"is_cash", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public bool is_cash
			{
				get { return _is_cash; }
				set { _is_cash = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"StartTowerDungeon")]
		public partial class StartTowerDungeon : global::ProtoBuf.IExtensible
		{
			private int _stage_id;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"stage_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int stage_id
			{
				get { return _stage_id; }
				set { _stage_id = value; }
			}
			/// <summary>
			/// buff_gold is field 2 here, after stage_id. event_info is optional field 3 and is
			/// dropped when null.
			/// </summary>
			private int _buff_gold;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"buff_gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int buff_gold
			{
				get { return _buff_gold; }
				set { _buff_gold = value; }
			}
			private Common.EventQuestAction _event_info;
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"event_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public Common.EventQuestAction event_info
			{
				get { return _event_info; }
				set { _event_info = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"StartWaveDungeon")]
		public partial class StartWaveDungeon : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// There is no dungeon or stage id field, unlike StartDailyDungeon and
			/// StartTowerDungeon, so buff_gold becomes field 1 here.
			/// </summary>
			private int _buff_gold;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"buff_gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int buff_gold
			{
				get { return _buff_gold; }
				set { _buff_gold = value; }
			}
			private bool _is_cash;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"is_cash", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public bool is_cash
			{
				get { return _is_cash; }
				set { _is_cash = value; }
			}
			private Common.EventQuestAction _event_info;
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"event_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public Common.EventQuestAction event_info
			{
				get { return _event_info; }
				set { _event_info = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"StoryStartReward")]
		public partial class StoryStartReward : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// act_num and reward_star are required ints in fields 1 and 2. Act 2 with star 3
			/// encodes as 08 02 10 03.
			/// </summary>
			private int _act_num;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"act_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int act_num
			{
				get { return _act_num; }
				set { _act_num = value; }
			}
			private int _reward_star;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"reward_star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int reward_star
			{
				get { return _reward_star; }
				set { _reward_star = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"TutorialStageEnd")]
		public partial class TutorialStageEnd : global::ProtoBuf.IExtensible
		{
			private int _stage_id;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"stage_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int stage_id
			{
				get { return _stage_id; }
				set { _stage_id = value; }
			}
			private int _team_index;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"team_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int team_index
			{
				get { return _team_index; }
				set { _team_index = value; }
			}
			/// <summary>
			/// star_cnt is field 3 and required. All three fields are varint ints, so stage 101,
			/// team 1 and 3 stars encode as 08 65 10 01 18 03.
			/// </summary>
			private int _star_cnt;
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"star_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int star_cnt
			{
				get { return _star_cnt; }
				set { _star_cnt = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"TutorialStageStart")]
		public partial class TutorialStageStart : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// The single required field is stage_id. TutorialStageEnd reuses field 1 for the same
			/// name.
			/// </summary>
			private int _stage_id;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"stage_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int stage_id
			{
				get { return _stage_id; }
				set { _stage_id = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"UseCoupon")]
		public partial class UseCoupon : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// coupon is the only field and is optional, so a null coupon produces an empty message
			/// of zero bytes.
			/// </summary>
			private string _coupon;
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"coupon", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string coupon
			{
				get { return _coupon; }
				set { _coupon = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"UseFriendSummon")]
		public partial class UseFriendSummon : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// friend_uid is required and event_info is optional, which gives the same layout as
			/// ConvertHeroStone with a different contract name.
			/// </summary>
			private int _friend_uid;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"friend_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int friend_uid
			{
				get { return _friend_uid; }
				set { _friend_uid = value; }
			}
			private Common.EventQuestAction _event_info;
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"event_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public Common.EventQuestAction event_info
			{
				get { return _event_info; }
				set { _event_info = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"WaveDungeonInfo")]
		public partial class WaveDungeonInfo : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// This is a single required int, info_type, written even at 0.
			/// </summary>
			private int _info_type;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"info_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int info_type
			{
				get { return _info_type; }
				set { _info_type = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"WaveDungeonSave")]
		public partial class WaveDungeonSave : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// This carries the same Common.WaveInfo type as EndWaveDungeon's field 1, without
			/// event info. A null value is omitted, giving zero bytes.
			/// </summary>
			private Common.WaveInfo _wave_info;
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"wave_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public Common.WaveInfo wave_info
			{
				get { return _wave_info; }
				set { _wave_info = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"WaveRankingList")]
		public partial class WaveRankingList : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// type is required and always written as field 1.
			/// </summary>
			private int _type;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int type
			{
				get { return _type; }
				set { _type = value; }
			}
			/// <summary>
			/// page has DefaultValue(0) and is optional, so page 0 is not sent. Type 2 with page 0
			/// encodes as 08 02, and page 3 adds 10 03.
			/// </summary>
			private int _page;
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int page
			{
				get { return _page; }
				set { _page = value; }
			}

			/// <summary>
			/// As in every contract here, unknown fields read from the peer are kept in this buffer
			/// and reserialized with the known ones.
			/// </summary>
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
