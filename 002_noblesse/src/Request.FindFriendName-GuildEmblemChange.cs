/*
 * Defines protobuf-net message classes for requests, each nested under Request, holding only
 * fields and properties with no logic of its own. Each property's ProtoMember attribute sets the
 * field number, wire encoding and required flag that the serializer uses to write and read it.
 * Callers create an instance, set its properties or fill its lists, and pass it to the serializer.
 * Several messages nest Common.EventQuestAction as a sub-message and use Define enums. Each class
 * keeps any field it does not declare in a lazily created extension object, so a message that is
 * read and then written again keeps those fields.
 */
using System.Collections.Generic;
namespace noblesse
{
	public partial class Request : global::ProtoBuf.IExtensible
	{
		#region protobuf
		public partial class FindFriendName : global::ProtoBuf.IExtensible
		{
			private string _nickname;
			/// <summary>
			/// Field 1 is what the serializer writes and reads; the property name does not affect
			/// the bytes, but changing the number breaks peers that use it. IsRequired makes the
			/// string go out even when it is empty, as a tag byte, a length prefix and UTF-8 bytes.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string nickname
			{
				get { return _nickname; }
				set { _nickname = value; }
			}

			/// <summary>
			/// Holds fields found on the wire that this class does not declare. It stays null until
			/// the serializer or a caller asks for it with createIfMissing set to true.
			/// </summary>
			private global::ProtoBuf.IExtension extensionObject;
			/// <summary>
			/// This is an explicit interface implementation, so it can be reached only through an
			/// IExtensible reference. The helper takes the field by ref so it can create and store
			/// the extension the first time one is needed. It returns null when createIfMissing is
			/// false and no extension exists yet.
			/// </summary>
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"FriendCommand")]
		public partial class FriendCommand : global::ProtoBuf.IExtensible
		{
			private Define.FriendCommand _command;
			private int _target_uid;
			/// <summary>
			/// The enum goes out as a varint of its numeric value. A member whose value is 3
			/// therefore takes one byte after the 0x08 tag.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"command", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public Define.FriendCommand command
			{
				get { return _command; }
				set { _command = value; }
			}
			/// <summary>
			/// TwosComplement writes a plain varint, so 300 becomes the two bytes 0xAC 0x02. A
			/// negative value such as -1 is sign-extended to 64 bits and takes ten bytes. Because
			/// the field is required, 0 is still written as the tag 0x10 followed by 0x00.
			/// </summary>
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"target_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int target_uid
			{
				get { return _target_uid; }
				set { _target_uid = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"VisitUser")]
		public partial class VisitUser : global::ProtoBuf.IExtensible
		{
			private int _target_uid;
			/// <summary>
			/// The only field. Being required, it is written even when the uid is 0, so the
			/// smallest encoded message is the two bytes 0x08 0x00.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"target_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int target_uid
			{
				get { return _target_uid; }
				set { _target_uid = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"SendFriendPoint")]
		public partial class SendFriendPoint : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// The list is created once and has no setter. On a read the serializer adds to this
			/// same instance rather than replacing it, so an object that is reused keeps its
			/// earlier entries in front of the new ones.
			/// </summary>
			private readonly System.Collections.Generic.List<int> _uid_list = new System.Collections.Generic.List<int>();

			/// <summary>
			/// The field is neither required nor packed, so each uid is written as its own field-1
			/// entry. Three uids produce three tag-and-varint pairs. An empty list writes nothing,
			/// and the receiver sees an empty list.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, Name=@"uid_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public System.Collections.Generic.List<int> uid_list
			{
				get { return _uid_list; }
			}

			private Common.EventQuestAction _event_info;
			/// <summary>
			/// The sub-message is length-delimited, with tag byte 0x12, so its contents can change
			/// size without shifting field 1. The same type is nested in several requests in this
			/// file.
			/// </summary>
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"event_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public Common.EventQuestAction event_info
			{
				get { return _event_info; }
				set { _event_info = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"GetPostItem")]
		public partial class GetPostItem : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// The list is declared before the type field but is given field number 2. Only the
			/// numbers in the attributes fix the wire order, never the order of declaration.
			/// </summary>
			private readonly System.Collections.Generic.List<int> _get_uids = new System.Collections.Generic.List<int>();

			private Define.GetPostType _type;
			/// <summary>
			/// The enum is required, so its value is written even when it is the enum's zero value.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public Define.GetPostType type
			{
				get { return _type; }
				set { _type = value; }
			}

			/// <summary>
			/// Same repeat rules as uid_list in SendFriendPoint: one entry per element, nothing for
			/// an empty list, and appended into the existing list on a read.
			/// </summary>
			[global::ProtoBuf.ProtoMember(2, Name=@"get_uids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public System.Collections.Generic.List<int> get_uids
			{
				get { return _get_uids; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"StartSecretDungeon")]
		public partial class StartSecretDungeon : global::ProtoBuf.IExtensible
		{
			private int _friend_uid;
			/// <summary>
			/// All three ints are required and varint-encoded. A message whose values are all zero
			/// still takes six bytes: the tags 0x08, 0x10 and 0x18, each followed by a single 0x00.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"friend_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int friend_uid
			{
				get { return _friend_uid; }
				set { _friend_uid = value; }
			}
			private int _dungeon_id;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"dungeon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int dungeon_id
			{
				get { return _dungeon_id; }
				set { _dungeon_id = value; }
			}
			private int _buff_gold;
			/// <summary>
			/// buff_gold follows the same TwosComplement rule: a negative amount costs ten bytes on
			/// the wire, and any non-negative amount up to 127 costs one byte.
			/// </summary>
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"buff_gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int buff_gold
			{
				get { return _buff_gold; }
				set { _buff_gold = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"EndSecretDungeon")]
		public partial class EndSecretDungeon : global::ProtoBuf.IExtensible
		{
			private int _friend_uid;
			/// <summary>
			/// friend_uid and dungeon_id use the same numbers 1 and 2 as in StartSecretDungeon, so
			/// a reader that knows only those two fields can decode either message.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"friend_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int friend_uid
			{
				get { return _friend_uid; }
				set { _friend_uid = value; }
			}
			private int _dungeon_id;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"dungeon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int dungeon_id
			{
				get { return _dungeon_id; }
				set { _dungeon_id = value; }
			}
			private int _team_index;
			/// <summary>
			/// team_index is field 3, with tag 0x18. It is written as a varint even when it is 0,
			/// because it is required.
			/// </summary>
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"team_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int team_index
			{
				get { return _team_index; }
				set { _team_index = value; }
			}
			private Common.EventQuestAction _event_info;
			/// <summary>
			/// Field 4 with wire type 2 gives the tag byte 0x22, followed by the sub-message's
			/// length and then its bytes.
			/// </summary>
			[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"event_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public Common.EventQuestAction event_info
			{
				get { return _event_info; }
				set { _event_info = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"ProfileMemo")]
		public partial class ProfileMemo : global::ProtoBuf.IExtensible
		{
			private string _memo;
			/// <summary>
			/// Required string: an empty memo is still sent as 0x0A 0x00, a tag followed by a zero
			/// length.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"memo", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string memo
			{
				get { return _memo; }
				set { _memo = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"StartPVP")]
		public partial class StartPVP : global::ProtoBuf.IExtensible
		{
			private bool _cash_flag;
			/// <summary>
			/// DataFormat.Default writes a bool as a varint 0 or 1. Being required, false still
			/// takes two bytes, 0x08 0x00.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"cash_flag", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public bool cash_flag
			{
				get { return _cash_flag; }
				set { _cash_flag = value; }
			}
			private Common.EventQuestAction _event_info;
			/// <summary>
			/// The event sub-message is field 2, with tag byte 0x12, and is written after
			/// cash_flag.
			/// </summary>
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"event_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public Common.EventQuestAction event_info
			{
				get { return _event_info; }
				set { _event_info = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"EndPVP")]
		public partial class EndPVP : global::ProtoBuf.IExtensible
		{
			private bool _win_flag;
			/// <summary>
			/// The three fields use the tag bytes 0x08, 0x10 and 0x1A. The last comes from (3
			/// &lt;&lt; 3) | 2, because event_info is length-delimited.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"win_flag", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public bool win_flag
			{
				get { return _win_flag; }
				set { _win_flag = value; }
			}
			private bool _keep_win;
			/// <summary>
			/// keep_win is encoded on its own, apart from win_flag. The message does not tie the
			/// two flags to each other in any way.
			/// </summary>
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"keep_win", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public bool keep_win
			{
				get { return _keep_win; }
				set { _keep_win = value; }
			}
			private Common.EventQuestAction _event_info;
			/// <summary>
			/// The same nested event type as in StartPVP, here at field 3.
			/// </summary>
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

		[global::ProtoBuf.ProtoContract(Name=@"GetPvpList")]
		public partial class GetPvpList : global::ProtoBuf.IExtensible
		{
			private Define.PvpListType _type;
			/// <summary>
			/// The list type enum is written as a varint of its numeric value. Values from 0 to 127
			/// fit in one byte.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public Define.PvpListType type
			{
				get { return _type; }
				set { _type = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"GuildMemberMsgEdit")]
		public partial class GuildMemberMsgEdit : global::ProtoBuf.IExtensible
		{
			private string _msg;
			/// <summary>
			/// Required string at field 1. It is written as a length prefix followed by UTF-8, so a
			/// message of 200 bytes needs a two-byte length.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string msg
			{
				get { return _msg; }
				set { _msg = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"GuildDetailInfo")]
		public partial class GuildDetailInfo : global::ProtoBuf.IExtensible
		{
			private int _guild_uid;
			/// <summary>
			/// The guild uid is a required varint at field 1. It is sent even when it is 0.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"guild_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int guild_uid
			{
				get { return _guild_uid; }
				set { _guild_uid = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"BuyShop")]
		public partial class BuyShop : global::ProtoBuf.IExtensible
		{
			private int _shop_id;
			/// <summary>
			/// The shop id is a required varint at field 1.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"shop_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int shop_id
			{
				get { return _shop_id; }
				set { _shop_id = value; }
			}
			/// <summary>
			/// The field starts as null, and its DefaultValue matches that initializer.
			/// </summary>
			private Common.Receipt _receipt = null;
			/// <summary>
			/// The field is optional and defaults to null, so when no receipt is set, field 2 is
			/// left out entirely. The receiver's field then stays null, and code that reads it must
			/// allow for that.
			/// </summary>
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"receipt", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue(null)]
			public Common.Receipt receipt
			{
				get { return _receipt; }
				set { _receipt = value; }
			}
			private Common.EventQuestAction _event_info;
			/// <summary>
			/// event_info stays at field 3 whether or not field 2 was written. Leaving out the
			/// receipt does not renumber anything.
			/// </summary>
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

		[global::ProtoBuf.ProtoContract(Name=@"AddPlayerSkill")]
		public partial class AddPlayerSkill : global::ProtoBuf.IExtensible
		{
			private int _skill_id;
			/// <summary>
			/// Field 1 is skill_id, and skill_type follows at field 2.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"skill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int skill_id
			{
				get { return _skill_id; }
				set { _skill_id = value; }
			}
			private int _skill_type;
			/// <summary>
			/// skill_type is a plain int, not an enum, so any int value passes through the
			/// serializer unchanged.
			/// </summary>
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"skill_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int skill_type
			{
				get { return _skill_type; }
				set { _skill_type = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"ChangePlayerSkill")]
		public partial class ChangePlayerSkill : global::ProtoBuf.IExtensible
		{
			private int _skill_type;
			/// <summary>
			/// Here skill_type is field 1 and skill_id is field 2, the reverse of AddPlayerSkill.
			/// The two messages cannot be read as each other even though they share property names.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"skill_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int skill_type
			{
				get { return _skill_type; }
				set { _skill_type = value; }
			}
			private int _skill_id;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"skill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int skill_id
			{
				get { return _skill_id; }
				set { _skill_id = value; }
			}
			private int _change_skill_id;
			/// <summary>
			/// change_skill_id is a required varint at field 3, with tag 0x18.
			/// </summary>
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"change_skill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int change_skill_id
			{
				get { return _change_skill_id; }
				set { _change_skill_id = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"GetPostChoiceItem")]
		public partial class GetPostChoiceItem : global::ProtoBuf.IExtensible
		{
			private int _post_uid;
			/// <summary>
			/// The post uid and the choice id are both required, so both are written even when they
			/// are zero.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"post_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int post_uid
			{
				get { return _post_uid; }
				set { _post_uid = value; }
			}
			private int _choice_id;
			/// <summary>
			/// choice_id is a plain int at field 2. The message does not limit which values it may
			/// hold.
			/// </summary>
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"choice_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int choice_id
			{
				get { return _choice_id; }
				set { _choice_id = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"CreateGuild")]
		public partial class CreateGuild : global::ProtoBuf.IExtensible
		{
			private string _guild_name;
			/// <summary>
			/// guild_name and guild_msg (fields 1 and 5) are length-delimited strings. symbol_id,
			/// mark_id and join_option (fields 2 to 4) are varints.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string guild_name
			{
				get { return _guild_name; }
				set { _guild_name = value; }
			}
			private int _symbol_id;
			/// <summary>
			/// symbol_id and mark_id are fields 2 and 3 here, but 1 and 2 in GuildEmblemChange.
			/// </summary>
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"symbol_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int symbol_id
			{
				get { return _symbol_id; }
				set { _symbol_id = value; }
			}
			private int _mark_id;
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"mark_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int mark_id
			{
				get { return _mark_id; }
				set { _mark_id = value; }
			}
			private int _join_option;
			/// <summary>
			/// join_option is a plain int at field 4, carried as given.
			/// </summary>
			[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"join_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int join_option
			{
				get { return _join_option; }
				set { _join_option = value; }
			}
			private string _guild_msg;
			/// <summary>
			/// Field 5 with wire type 2 gives the tag byte 0x2A. The string is written even when it
			/// is empty, because it is required.
			/// </summary>
			[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"guild_msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string guild_msg
			{
				get { return _guild_msg; }
				set { _guild_msg = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"GetProfileInfo")]
		public partial class GetProfileInfo : global::ProtoBuf.IExtensible
		{
			private string _target_name;
			/// <summary>
			/// The profile is looked up by a name string here, not by a numeric uid.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"target_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string target_name
			{
				get { return _target_name; }
				set { _target_name = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"QuestReward")]
		public partial class QuestReward : global::ProtoBuf.IExtensible
		{
			private int _quest_id;
			/// <summary>
			/// quest_id is a required varint at field 1.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"quest_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int quest_id
			{
				get { return _quest_id; }
				set { _quest_id = value; }
			}
			private Common.EventQuestAction _event_info;
			/// <summary>
			/// The shared nested event type appears again here, at field 2.
			/// </summary>
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"event_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public Common.EventQuestAction event_info
			{
				get { return _event_info; }
				set { _event_info = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"GetQuestList")]
		public partial class GetQuestList : global::ProtoBuf.IExtensible
		{
			private int _quest_type;
			/// <summary>
			/// quest_type is a plain int rather than an enum, so it is written as a varint just as
			/// it is given.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"quest_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int quest_type
			{
				get { return _quest_type; }
				set { _quest_type = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"GuildNameCheck")]
		public partial class GuildNameCheck : global::ProtoBuf.IExtensible
		{
			private string _guild_name;
			/// <summary>
			/// A single required string. It has the same field number and name as guild_name in
			/// CreateGuild.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string guild_name
			{
				get { return _guild_name; }
				set { _guild_name = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"FindGuildInfo")]
		public partial class FindGuildInfo : global::ProtoBuf.IExtensible
		{
			private int _find_type;
			/// <summary>
			/// find_type is the only required field in this message. It is written even when it is
			/// 0.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"find_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int find_type
			{
				get { return _find_type; }
				set { _find_type = value; }
			}
			/// <summary>
			/// The field starts at 0 to match its DefaultValue.
			/// </summary>
			private int _guild_uid = 0;
			/// <summary>
			/// The field is optional and defaults to 0, so a value of 0 is not written. The
			/// receiver keeps its initializer of 0, which means it cannot tell a missing uid from a
			/// uid of 0.
			/// </summary>
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"guild_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int guild_uid
			{
				get { return _guild_uid; }
				set { _guild_uid = value; }
			}
			private string _guild_name = "";
			/// <summary>
			/// The field is optional and defaults to the empty string, so an empty name is not
			/// written. Because of the initializer, a receiver sees "" rather than null when the
			/// field is absent.
			/// </summary>
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue("")]
			public string guild_name
			{
				get { return _guild_name; }
				set { _guild_name = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"GuildJoin")]
		public partial class GuildJoin : global::ProtoBuf.IExtensible
		{
			private int _guild_uid;
			/// <summary>
			/// guild_uid is a required varint at field 1.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"guild_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int guild_uid
			{
				get { return _guild_uid; }
				set { _guild_uid = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"GuildAccept")]
		public partial class GuildAccept : global::ProtoBuf.IExtensible
		{
			private int _member_uid;
			/// <summary>
			/// The message's only field is numbered 2, so its tag byte is 0x10. A peer that sends
			/// member_uid as field 1 would have it stored in the extension object, and member_uid
			/// would stay 0.
			/// </summary>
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

		[global::ProtoBuf.ProtoContract(Name=@"GuildList")]
		public partial class GuildList : global::ProtoBuf.IExtensible
		{
			private int _list_type;
			/// <summary>
			/// list_type is a plain int at field 1.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"list_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int list_type
			{
				get { return _list_type; }
				set { _list_type = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"GuildChangeGrade")]
		public partial class GuildChangeGrade : global::ProtoBuf.IExtensible
		{
			private int _member_uid;
			/// <summary>
			/// member_uid is field 1 and change_grade is field 2. Both are required varints.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"member_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int member_uid
			{
				get { return _member_uid; }
				set { _member_uid = value; }
			}
			private int _change_grade;
			/// <summary>
			/// change_grade is a plain int, passed through exactly as set.
			/// </summary>
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"change_grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int change_grade
			{
				get { return _change_grade; }
				set { _change_grade = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"GuildMasterChange")]
		public partial class GuildMasterChange : global::ProtoBuf.IExtensible
		{
			private int _member_uid;
			/// <summary>
			/// member_uid is a required varint at field 1. Unlike in GuildAccept, it is numbered 1
			/// here.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"member_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int member_uid
			{
				get { return _member_uid; }
				set { _member_uid = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"GuildMsgEdit")]
		public partial class GuildMsgEdit : global::ProtoBuf.IExtensible
		{
			private string _msg;
			/// <summary>
			/// Required string at field 1, with the same layout as GuildMemberMsgEdit, so the bytes
			/// alone do not show which of the two was sent.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string msg
			{
				get { return _msg; }
				set { _msg = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"GuildNotifyEdit")]
		public partial class GuildNotifyEdit : global::ProtoBuf.IExtensible
		{
			private string _notify_msg;
			/// <summary>
			/// A required string at field 1. The empty string is sent as a zero length.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"notify_msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string notify_msg
			{
				get { return _notify_msg; }
				set { _notify_msg = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"GuildNameChange")]
		public partial class GuildNameChange : global::ProtoBuf.IExtensible
		{
			private string _guild_name;
			/// <summary>
			/// A required string at field 1, with the same layout as GuildNameCheck.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string guild_name
			{
				get { return _guild_name; }
				set { _guild_name = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"GuildEmblemChange")]
		public partial class GuildEmblemChange : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// The backing fields and the extension object are declared together before the
			/// properties. Declaration order does not affect the wire, because only the attribute
			/// numbers below do.
			/// </summary>
			private int _symbol_id;
			private int _mark_id;
			private global::ProtoBuf.IExtension extensionObject;
			/// <summary>
			/// symbol_id is field 1 here, but field 2 in CreateGuild.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"symbol_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int symbol_id
			{
				get { return _symbol_id; }
				set { _symbol_id = value; }
			}
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"mark_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int mark_id
			{
				get { return _mark_id; }
				set { _mark_id = value; }
			}
			/// <summary>
			/// Returns the extension object declared above, creating it only when createIfMissing
			/// is true.
			/// </summary>
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
		#endregion
	}
}
