// Messages shared by requests and replies; field numbers and wire types follow noblesse_serializer.
using System.Collections.Generic;
namespace noblesse
{
	[global::ProtoBuf.ProtoContract(Name=@"Common")]
	public partial class Common : global::ProtoBuf.IExtensible
	{
		[global::ProtoBuf.ProtoContract(Name=@"ActionInfo")]
		public partial class ActionInfo : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// ActionInfo's first three ints are required and always written, zeros included; only
			/// reward_flag may be left out.
			/// </summary>
			private int _action_id;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"action_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int action_id
			{
				get { return _action_id; }
				set { _action_id = value; }
			}
			/// <summary>
			/// Required varint: a count of 127 fits in one value byte, 128 needs two, and a
			/// negative count needs ten because TwosComplement sign-extends it.
			/// </summary>
			private int _action_count;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"action_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int action_count
			{
				get { return _action_count; }
				set { _action_count = value; }
			}
			/// <summary>
			/// Required int under field 3 (key 0x18), sent even when 0.
			/// </summary>
			private int _last_reward;
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"last_reward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int last_reward
			{
				get { return _last_reward; }
				set { _last_reward = value; }
			}
			/// <summary>
			/// Optional with default false: a false flag is not written at all, and a message
			/// without field 4 reads back as false. So "not sent" and false look the same to a
			/// reader.
			/// </summary>
			private bool _reward_flag;
			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"reward_flag", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue(default(bool))]
			public bool reward_flag
			{
				get { return _reward_flag; }
				set { _reward_flag = value; }
			}

			/// <summary>
			/// Store for fields this class does not map. protobuf-net keeps them here on reading
			/// and writes them back when the object is serialized again; the store stays null until
			/// something asks for it with createIfMissing true.
			/// </summary>
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"AdventureReport")]
		public partial class AdventureReport : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// adventure_index and adventure_flag are required. The three trailing ints are
			/// optional with default 0, so a 0 in any of them is dropped, and an absent one reads
			/// back as 0.
			/// </summary>
			private int _adventure_index;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"adventure_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int adventure_index
			{
				get { return _adventure_index; }
				set { _adventure_index = value; }
			}
			/// <summary>
			/// Readonly and created with the object, so it is never null and has no setter. Callers
			/// add to it, and deserializing appends each received element. It isn't marked packed,
			/// so every int carries its own key byte 0x10 (field 2, varint).
			/// </summary>
			private readonly List<int> _character_list = new List<int>();
			[global::ProtoBuf.ProtoMember(2, Name=@"character_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public List<int> character_list
			{
				get { return _character_list; }
			}
			/// <summary>
			/// Required int at field 3 that sits between the list and the optional fields; it is
			/// written even at 0.
			/// </summary>
			private int _adventure_flag;
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"adventure_flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int adventure_flag
			{
				get { return _adventure_flag; }
				set { _adventure_flag = value; }
			}
			/// <summary>
			/// Optional with default 0: a success_rate of 0 is not sent at all.
			/// </summary>
			private int _success_rate;
			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"success_rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int success_rate
			{
				get { return _success_rate; }
				set { _success_rate = value; }
			}
			/// <summary>
			/// Same default-0 rule: a remain_time of 0 can't be told apart from a report that
			/// leaves the field out.
			/// </summary>
			private int _remain_time;
			[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"remain_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int remain_time
			{
				get { return _remain_time; }
				set { _remain_time = value; }
			}
			/// <summary>
			/// Field 6, the last one; like fields 4 and 5, it reads back as 0 when absent.
			/// </summary>
			private int _adventure_difficulty;
			[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"adventure_difficulty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int adventure_difficulty
			{
				get { return _adventure_difficulty; }
				set { _adventure_difficulty = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"AttendInfo")]
		public partial class AttendInfo : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Every AttendInfo field is required, so all four are written on each serialize, zeros
			/// and false included.
			/// </summary>
			private Define.AttendType _attend_type;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"attend_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public Define.AttendType attend_type
			{
				get { return _attend_type; }
				set { _attend_type = value; }
			}
			private int _attend_cnt;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"attend_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int attend_cnt
			{
				get { return _attend_cnt; }
				set { _attend_cnt = value; }
			}
			/// <summary>
			/// A bool goes out as a varint 0 or 1. Because this one is required, false still costs
			/// two bytes: 0x18 0x00.
			/// </summary>
			private bool _attend_reward;
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"attend_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public bool attend_reward
			{
				get { return _attend_reward; }
				set { _attend_reward = value; }
			}
			/// <summary>
			/// Required int under field 4 (key 0x20).
			/// </summary>
			private int _attend_start;
			[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"attend_start", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int attend_start
			{
				get { return _attend_start; }
				set { _attend_start = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"CollectionInfo")]
		public partial class CollectionInfo : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// CollectionInfo holds one required group number and two required flags; both flags
			/// are written even when false.
			/// </summary>
			private int _collect_group;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"collect_group", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int collect_group
			{
				get { return _collect_group; }
				set { _collect_group = value; }
			}
			/// <summary>
			/// Field 2, key 0x10, followed by a value byte of 0 or 1.
			/// </summary>
			private bool _collect_reward;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"collect_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public bool collect_reward
			{
				get { return _collect_reward; }
				set { _collect_reward = value; }
			}
			private bool _maxlv_reward;
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"maxlv_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public bool maxlv_reward
			{
				get { return _maxlv_reward; }
				set { _maxlv_reward = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"CostumeData")]
		public partial class CostumeData : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// All six CostumeData fields are required ints, so a serialized costume always carries
			/// six key/value pairs. With every value between 0 and 127, that comes to 12 bytes.
			/// </summary>
			private int _uid;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int uid
			{
				get { return _uid; }
				set { _uid = value; }
			}
			/// <summary>
			/// Required int; a negative value would take ten value bytes.
			/// </summary>
			private int _user_id;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int user_id
			{
				get { return _user_id; }
				set { _user_id = value; }
			}
			private int _type;
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int type
			{
				get { return _type; }
				set { _type = value; }
			}
			private int _index;
			[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int index
			{
				get { return _index; }
				set { _index = value; }
			}
			private int _grade;
			[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int grade
			{
				get { return _grade; }
				set { _grade = value; }
			}
			/// <summary>
			/// An int uid of another record; this class keeps only the number and no link to any
			/// hero object.
			/// </summary>
			private int _hero_uid;
			[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"hero_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int hero_uid
			{
				get { return _hero_uid; }
				set { _hero_uid = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"EquipItem")]
		public partial class EquipItem : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// slot, item_id and enchant_lv are required. enchant_exp and the main_enchant pair are
			/// optional with default 0 and are dropped when 0.
			/// </summary>
			private int _slot;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int slot
			{
				get { return _slot; }
				set { _slot = value; }
			}
			/// <summary>
			/// Required, so an item_id of 0 is still written.
			/// </summary>
			private int _item_id;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int item_id
			{
				get { return _item_id; }
				set { _item_id = value; }
			}
			private int _enchant_lv;
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"enchant_lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int enchant_lv
			{
				get { return _enchant_lv; }
				set { _enchant_lv = value; }
			}
			/// <summary>
			/// Optional with default 0: a reader gets 0 both when the value was 0 and when the
			/// field was missing.
			/// </summary>
			private int _enchant_exp;
			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"enchant_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int enchant_exp
			{
				get { return _enchant_exp; }
				set { _enchant_exp = value; }
			}
			/// <summary>
			/// Readonly and never null; it is filled by Add or by deserialization appending. Each
			/// option id is written with its own field-5 key (0x28).
			/// </summary>
			private readonly List<int> _option_list = new List<int>();
			[global::ProtoBuf.ProtoMember(5, Name=@"option_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public List<int> option_list
			{
				get { return _option_list; }
			}
			/// <summary>
			/// Numbered 6 and 7 here, while ItemInfo has members of the same names at 17 and 18, so
			/// the two classes don't share a wire layout.
			/// </summary>
			private int _main_enchant_lv;
			[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"main_enchant_lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int main_enchant_lv
			{
				get { return _main_enchant_lv; }
				set { _main_enchant_lv = value; }
			}
			private int _main_enchant_exp;
			[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"main_enchant_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int main_enchant_exp
			{
				get { return _main_enchant_exp; }
				set { _main_enchant_exp = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"EventList")]
		public partial class EventList : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// EventList's three ints are required; event_item is its only repeated member.
			/// </summary>
			private int _event_id;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"event_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int event_id
			{
				get { return _event_id; }
				set { _event_id = value; }
			}
			/// <summary>
			/// Inside this property's setter, value is the implicit setter parameter, so _value =
			/// value stores the assigned number; the property's own name doesn't shadow it there.
			/// </summary>
			private int _value;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int value
			{
				get { return _value; }
				set { _value = value; }
			}
			/// <summary>
			/// Required, so a remain_time of 0 is written here, unlike the optional remain_time in
			/// AdventureReport.
			/// </summary>
			private int _remain_time;
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"remain_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int remain_time
			{
				get { return _remain_time; }
				set { _remain_time = value; }
			}
			/// <summary>
			/// Readonly int list that is never null. An event with no items writes no field-4
			/// entries and reads back with an empty list.
			/// </summary>
			private readonly List<int> _event_item = new List<int>();
			[global::ProtoBuf.ProtoMember(4, Name=@"event_item", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public List<int> event_item
			{
				get { return _event_item; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"EventQuestAction")]
		public partial class EventQuestAction : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Required bool; false is written explicitly as 0x08 0x00.
			/// </summary>
			private bool _event_update;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"event_update", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public bool event_update
			{
				get { return _event_update; }
				set { _event_update = value; }
			}
			/// <summary>
			/// Each UpdateAction is written as its own length-prefixed sub-message under field 2
			/// (key 0x12), in list order, and read back in the same order.
			/// </summary>
			private readonly List<UpdateAction> _update_list = new List<UpdateAction>();
			[global::ProtoBuf.ProtoMember(2, Name=@"update_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public List<UpdateAction> update_list
			{
				get { return _update_list; }
			}

			[global::ProtoBuf.ProtoContract(Name=@"UpdateAction")]
			public partial class UpdateAction : global::ProtoBuf.IExtensible
			{
				/// <summary>
				/// UpdateAction is nested in EventQuestAction, so code outside names it
				/// Common.EventQuestAction.UpdateAction; both its ints are required.
				/// </summary>
				private int _goal_index;
				[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"goal_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int goal_index
				{
					get { return _goal_index; }
					set { _goal_index = value; }
				}
				private int _goal_type;
				[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"goal_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int goal_type
				{
					get { return _goal_type; }
					set { _goal_type = value; }
				}

				/// <summary>
				/// The inner UpdateAction has its own store, separate from the one on
				/// EventQuestAction below.
				/// </summary>
				private global::ProtoBuf.IExtension extensionObject;
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"EventQuestInfo")]
		public partial class EventQuestInfo : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// event_type and last_index are required; total_second, action_id and action_cnt are
			/// optional with default 0 and omitted when 0.
			/// </summary>
			private int _event_type;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"event_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int event_type
			{
				get { return _event_type; }
				set { _event_type = value; }
			}
			private int _last_index;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"last_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int last_index
			{
				get { return _last_index; }
				set { _last_index = value; }
			}
			/// <summary>
			/// Optional int at field 3; an absent total_second reads back as 0.
			/// </summary>
			private int _total_second;
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"total_second", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int total_second
			{
				get { return _total_second; }
				set { _total_second = value; }
			}
			/// <summary>
			/// Field 4 here, whereas ActionInfo.action_id is field 1; the shared name doesn't mean
			/// a shared wire slot.
			/// </summary>
			private int _action_id;
			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"action_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int action_id
			{
				get { return _action_id; }
				set { _action_id = value; }
			}
			/// <summary>
			/// Optional with default 0; an absent count and a count of 0 read back the same.
			/// </summary>
			private int _action_cnt;
			[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"action_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int action_cnt
			{
				get { return _action_cnt; }
				set { _action_cnt = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"FreeGachaInfo")]
		public partial class FreeGachaInfo : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// FreeGachaInfo's three ints are all required and sent even when 0.
			/// </summary>
			private int _gacha_type;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"gacha_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int gacha_type
			{
				get { return _gacha_type; }
				set { _gacha_type = value; }
			}
			/// <summary>
			/// Required here, unlike the optional remain_time in AdventureReport, so 0 is written.
			/// </summary>
			private int _remain_time;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"remain_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int remain_time
			{
				get { return _remain_time; }
				set { _remain_time = value; }
			}
			/// <summary>
			/// Required int at field 3; a negative value would take ten value bytes on the wire.
			/// </summary>
			private int _current_cnt;
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"current_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int current_cnt
			{
				get { return _current_cnt; }
				set { _current_cnt = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"FriendInfo")]
		public partial class FriendInfo : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// FriendInfo mixes required ints and bools with optional members. nick_name,
			/// leader_info and team_info are the only members that can come back null.
			/// </summary>
			private int _friend_uid;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"friend_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int friend_uid
			{
				get { return _friend_uid; }
				set { _friend_uid = value; }
			}
			/// <summary>
			/// Optional string: null is skipped; otherwise it is written as UTF-8 with a length
			/// prefix under field 2.
			/// </summary>
			private string _nick_name;
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nick_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string nick_name
			{
				get { return _nick_name; }
				set { _nick_name = value; }
			}
			private int _lv;
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int lv
			{
				get { return _lv; }
				set { _lv = value; }
			}
			/// <summary>
			/// Required int, a 32-bit signed value sent even at 0.
			/// </summary>
			private int _last_login;
			[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"last_login", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int last_login
			{
				get { return _last_login; }
				set { _last_login = value; }
			}
			/// <summary>
			/// An ItemInfo under field 5. When present, it brings its own lists (equipment, skills
			/// and others), so a friend entry can be much larger than its scalar fields suggest.
			/// </summary>
			private ItemInfo _leader_info;
			[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"leader_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public ItemInfo leader_info
			{
				get { return _leader_info; }
				set { _leader_info = value; }
			}
			private int _state;
			[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int state
			{
				get { return _state; }
				set { _state = value; }
			}
			/// <summary>
			/// Required bool, written even when false.
			/// </summary>
			private bool _summon_flag;
			[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"summon_flag", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public bool summon_flag
			{
				get { return _summon_flag; }
				set { _summon_flag = value; }
			}
			private int _friend_point_time;
			[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"friend_point_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int friend_point_time
			{
				get { return _friend_point_time; }
				set { _friend_point_time = value; }
			}
			/// <summary>
			/// A TeamInfo, which in turn holds a list of ItemInfo; null if the sender left it out.
			/// </summary>
			private TeamInfo _team_info;
			[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"team_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public TeamInfo team_info
			{
				get { return _team_info; }
				set { _team_info = value; }
			}
			/// <summary>
			/// Field 10 has the key 10&lt;&lt;3 = 80 (0x50), still a single byte; every field
			/// number up to 15 gets a one-byte key.
			/// </summary>
			private int _power_warfare_uid;
			[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"power_warfare_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int power_warfare_uid
			{
				get { return _power_warfare_uid; }
				set { _power_warfare_uid = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"GuildBattleCombatLog")]
		public partial class GuildBattleCombatLog : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// member_name, member_lv and member_leader form one group, and target_name, target_lv
			/// and target_leader a parallel one. In each group the name is an optional string, the
			/// level a required int and the leader an optional ItemInfo.
			/// </summary>
			private string _member_name;
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"member_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string member_name
			{
				get { return _member_name; }
				set { _member_name = value; }
			}
			private int _member_lv;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"member_lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int member_lv
			{
				get { return _member_lv; }
				set { _member_lv = value; }
			}
			private ItemInfo _member_leader;
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"member_leader", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public ItemInfo member_leader
			{
				get { return _member_leader; }
				set { _member_leader = value; }
			}
			private string _target_name;
			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"target_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string target_name
			{
				get { return _target_name; }
				set { _target_name = value; }
			}
			private int _target_lv;
			[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"target_lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int target_lv
			{
				get { return _target_lv; }
				set { _target_lv = value; }
			}
			private ItemInfo _target_leader;
			[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"target_leader", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public ItemInfo target_leader
			{
				get { return _target_leader; }
				set { _target_leader = value; }
			}
			/// <summary>
			/// Required bool at field 7, written as 0x38 followed by 0 or 1.
			/// </summary>
			private bool _win_falg;
			[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"win_falg", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public bool win_falg
			{
				get { return _win_falg; }
				set { _win_falg = value; }
			}
			/// <summary>
			/// Required int; this class places no range on it.
			/// </summary>
			private int _position;
			[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int position
			{
				get { return _position; }
				set { _position = value; }
			}
			/// <summary>
			/// The two ids close the record at fields 9 and 10, apart from the name/level/leader
			/// groups above.
			/// </summary>
			private int _member_id;
			[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"member_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int member_id
			{
				get { return _member_id; }
				set { _member_id = value; }
			}
			private int _target_id;
			[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"target_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int target_id
			{
				get { return _target_id; }
				set { _target_id = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"GuildBattleLog")]
		public partial class GuildBattleLog : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Every int in GuildBattleLog is required; target_guild_name is its only optional
			/// member.
			/// </summary>
			private int _guild_point;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"guild_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int guild_point
			{
				get { return _guild_point; }
				set { _guild_point = value; }
			}
			private int _target_guild_uid;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"target_guild_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int target_guild_uid
			{
				get { return _target_guild_uid; }
				set { _target_guild_uid = value; }
			}
			/// <summary>
			/// Null on read when the sender left it out.
			/// </summary>
			private string _target_guild_name;
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"target_guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string target_guild_name
			{
				get { return _target_guild_name; }
				set { _target_guild_name = value; }
			}
			private int _target_exp;
			[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"target_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int target_exp
			{
				get { return _target_exp; }
				set { _target_exp = value; }
			}
			private int _target_point;
			[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"target_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int target_point
			{
				get { return _target_point; }
				set { _target_point = value; }
			}
			/// <summary>
			/// Required count, written even at 0.
			/// </summary>
			private int _target_member_cnt;
			[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"target_member_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int target_member_cnt
			{
				get { return _target_member_cnt; }
				set { _target_member_cnt = value; }
			}
			private int _target_symbol_id;
			[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"target_symbol_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int target_symbol_id
			{
				get { return _target_symbol_id; }
				set { _target_symbol_id = value; }
			}
			private int _target_mark_id;
			[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"target_mark_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int target_mark_id
			{
				get { return _target_mark_id; }
				set { _target_mark_id = value; }
			}
			/// <summary>
			/// An int rather than a bool, so it can carry more than two states; this class assigns
			/// no meaning to its values.
			/// </summary>
			private int _win_status;
			[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"win_status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int win_status
			{
				get { return _win_status; }
				set { _win_status = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"GuildBattleMember")]
		public partial class GuildBattleMember : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// In GuildBattleMember, user_name and leader_info are optional and all other members
			/// are required.
			/// </summary>
			private int _user_id;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int user_id
			{
				get { return _user_id; }
				set { _user_id = value; }
			}
			private string _user_name;
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string user_name
			{
				get { return _user_name; }
				set { _user_name = value; }
			}
			private ItemInfo _leader_info;
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"leader_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public ItemInfo leader_info
			{
				get { return _leader_info; }
				set { _leader_info = value; }
			}
			/// <summary>
			/// Required bool, written even when false.
			/// </summary>
			private bool _battle_flag;
			[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"battle_flag", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public bool battle_flag
			{
				get { return _battle_flag; }
				set { _battle_flag = value; }
			}
			/// <summary>
			/// Required int, sent even at 0; a negative value would cost ten value bytes.
			/// </summary>
			private int _user_hp;
			[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"user_hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int user_hp
			{
				get { return _user_hp; }
				set { _user_hp = value; }
			}
			private int _user_pos;
			[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"user_pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int user_pos
			{
				get { return _user_pos; }
				set { _user_pos = value; }
			}
			private int _daily_point;
			[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"daily_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int daily_point
			{
				get { return _daily_point; }
				set { _daily_point = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"GuildBattleMemberInfo")]
		public partial class GuildBattleMemberInfo : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Shares the name and leader shapes of GuildBattleCombatLog, but places them at fields
			/// 1 and 3 and calls the level member_level, not member_lv.
			/// </summary>
			private string _member_name;
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"member_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string member_name
			{
				get { return _member_name; }
				set { _member_name = value; }
			}
			private int _member_level;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"member_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int member_level
			{
				get { return _member_level; }
				set { _member_level = value; }
			}
			private ItemInfo _leader_info;
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"leader_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public ItemInfo leader_info
			{
				get { return _leader_info; }
				set { _leader_info = value; }
			}
			private int _daily_point;
			[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"daily_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int daily_point
			{
				get { return _daily_point; }
				set { _daily_point = value; }
			}
			/// <summary>
			/// season_point is an int here, while HallOfFameInfo.season_score is a long.
			/// </summary>
			private int _season_point;
			[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"season_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int season_point
			{
				get { return _season_point; }
				set { _season_point = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"GuildBattlePosition")]
		public partial class GuildBattlePosition : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Optional and null when absent. Serializing it writes battle_team, whose
			/// guild_battle_hero_list writes each TeamInfo, each of which writes its hero_info
			/// ItemInfo entries with their own equip and skill lists. So one position can carry
			/// several layers of nested messages.
			/// </summary>
			private GuildBattleTeam _battle_team;
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battle_team", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public GuildBattleTeam battle_team
			{
				get { return _battle_team; }
				set { _battle_team = value; }
			}
			private string _member_name;
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"member_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string member_name
			{
				get { return _member_name; }
				set { _member_name = value; }
			}
			private int _member_lv;
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"member_lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int member_lv
			{
				get { return _member_lv; }
				set { _member_lv = value; }
			}
			/// <summary>
			/// Optional ItemInfo, null when absent.
			/// </summary>
			private ItemInfo _member_leader;
			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"member_leader", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public ItemInfo member_leader
			{
				get { return _member_leader; }
				set { _member_leader = value; }
			}
			/// <summary>
			/// Required, like member_lv; the other three members are optional.
			/// </summary>
			private int _user_id;
			[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int user_id
			{
				get { return _user_id; }
				set { _user_id = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"GuildBattleRecord")]
		public partial class GuildBattleRecord : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Unlike GuildInfo, this record makes guild_uid, mark_id, symbol_id and the member
			/// count optional with default 0. The win, lose and draw counts, point, rank and daily
			/// point are required.
			/// </summary>
			private int _guild_uid;
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guild_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int guild_uid
			{
				get { return _guild_uid; }
				set { _guild_uid = value; }
			}
			private string _guild_name;
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string guild_name
			{
				get { return _guild_name; }
				set { _guild_name = value; }
			}
			/// <summary>
			/// Optional string, null when absent.
			/// </summary>
			private string _master_nick;
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"master_nick", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string master_nick
			{
				get { return _master_nick; }
				set { _master_nick = value; }
			}
			private int _mark_id;
			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"mark_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int mark_id
			{
				get { return _mark_id; }
				set { _mark_id = value; }
			}
			private int _symbol_id;
			[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"symbol_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int symbol_id
			{
				get { return _symbol_id; }
				set { _symbol_id = value; }
			}
			private int _guild_member_count;
			[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"guild_member_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int guild_member_count
			{
				get { return _guild_member_count; }
				set { _guild_member_count = value; }
			}
			/// <summary>
			/// Required, so a guild with no wins still sends guild_win 0.
			/// </summary>
			private int _guild_win;
			[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"guild_win", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int guild_win
			{
				get { return _guild_win; }
				set { _guild_win = value; }
			}
			private int _guild_lose;
			[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"guild_lose", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int guild_lose
			{
				get { return _guild_lose; }
				set { _guild_lose = value; }
			}
			private int _guild_draw;
			[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"guild_draw", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int guild_draw
			{
				get { return _guild_draw; }
				set { _guild_draw = value; }
			}
			/// <summary>
			/// A 64-bit long, while GuildBattleLog.guild_point is an int: values above 2147483647
			/// fit here but not there.
			/// </summary>
			private long _guild_point;
			[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"guild_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public long guild_point
			{
				get { return _guild_point; }
				set { _guild_point = value; }
			}
			private int _guild_rank;
			[global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"guild_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int guild_rank
			{
				get { return _guild_rank; }
				set { _guild_rank = value; }
			}
			private int _guild_daily_point;
			[global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"guild_daily_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int guild_daily_point
			{
				get { return _guild_daily_point; }
				set { _guild_daily_point = value; }
			}
			/// <summary>
			/// Field 13, optional with default 0, the last member of the record.
			/// </summary>
			private int _guild_exp;
			[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"guild_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int guild_exp
			{
				get { return _guild_exp; }
				set { _guild_exp = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"GuildBattleTeam")]
		public partial class GuildBattleTeam : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// GuildBattleTeam holds only this list. With the list empty and no stored extras it
			/// serializes to zero bytes, and it reads back with an empty, non-null list.
			/// </summary>
			private readonly List<TeamInfo> _guild_battle_hero_list = new List<TeamInfo>();
			[global::ProtoBuf.ProtoMember(1, Name=@"guild_battle_hero_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public List<TeamInfo> guild_battle_hero_list
			{
				get { return _guild_battle_hero_list; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"GuildInfo")]
		public partial class GuildInfo : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// GuildInfo's ints are all required; guild_name, master_nick, msg and notify are
			/// optional strings that read back as null when absent.
			/// </summary>
			private int _guild_uid;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"guild_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int guild_uid
			{
				get { return _guild_uid; }
				set { _guild_uid = value; }
			}
			private string _guild_name;
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string guild_name
			{
				get { return _guild_name; }
				set { _guild_name = value; }
			}
			private int _symbol_id;
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"symbol_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int symbol_id
			{
				get { return _symbol_id; }
				set { _symbol_id = value; }
			}
			private int _mark_id;
			[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"mark_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int mark_id
			{
				get { return _mark_id; }
				set { _mark_id = value; }
			}
			/// <summary>
			/// Required count, written even at 0; it is kept as sent and not derived from any list
			/// in this class.
			/// </summary>
			private int _member_cnt;
			[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"member_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int member_cnt
			{
				get { return _member_cnt; }
				set { _member_cnt = value; }
			}
			/// <summary>
			/// Required int; this class gives no meaning to its values.
			/// </summary>
			private int _join_option;
			[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"join_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int join_option
			{
				get { return _join_option; }
				set { _join_option = value; }
			}
			private int _exp;
			[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int exp
			{
				get { return _exp; }
				set { _exp = value; }
			}
			private int _rank;
			[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int rank
			{
				get { return _rank; }
				set { _rank = value; }
			}
			private int _attend_cnt;
			[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"attend_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int attend_cnt
			{
				get { return _attend_cnt; }
				set { _attend_cnt = value; }
			}
			/// <summary>
			/// Required int at field 10; its key byte is 0x50.
			/// </summary>
			private int _yester_attend;
			[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"yester_attend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int yester_attend
			{
				get { return _yester_attend; }
				set { _yester_attend = value; }
			}
			private string _master_nick;
			[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"master_nick", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string master_nick
			{
				get { return _master_nick; }
				set { _master_nick = value; }
			}
			/// <summary>
			/// The optional strings msg and notify sit at fields 12 and 13; either may be null
			/// after reading.
			/// </summary>
			private string _msg;
			[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string msg
			{
				get { return _msg; }
				set { _msg = value; }
			}
			private string _notify;
			[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"notify", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string notify
			{
				get { return _notify; }
				set { _notify = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"GuildMember")]
		public partial class GuildMember : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// In GuildMember, member_nick, msg and leader_info are optional and the rest are
			/// required.
			/// </summary>
			private int _member_uid;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"member_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int member_uid
			{
				get { return _member_uid; }
				set { _member_uid = value; }
			}
			private string _member_nick;
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"member_nick", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string member_nick
			{
				get { return _member_nick; }
				set { _member_nick = value; }
			}
			/// <summary>
			/// Required int here, while CostumeData.grade, also an int, is a different field of a
			/// different message.
			/// </summary>
			private int _grade;
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int grade
			{
				get { return _grade; }
				set { _grade = value; }
			}
			private string _msg;
			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string msg
			{
				get { return _msg; }
				set { _msg = value; }
			}
			/// <summary>
			/// Required int, written even at 0.
			/// </summary>
			private int _last_login;
			[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"last_login", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int last_login
			{
				get { return _last_login; }
				set { _last_login = value; }
			}
			private int _level;
			[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int level
			{
				get { return _level; }
				set { _level = value; }
			}
			/// <summary>
			/// Optional ItemInfo under field 7, null when absent.
			/// </summary>
			private ItemInfo _leader_info;
			[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"leader_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public ItemInfo leader_info
			{
				get { return _leader_info; }
				set { _leader_info = value; }
			}
			private int _point;
			[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int point
			{
				get { return _point; }
				set { _point = value; }
			}
			/// <summary>
			/// Required bool, written even when false.
			/// </summary>
			private bool _attend_flag;
			[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"attend_flag", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public bool attend_flag
			{
				get { return _attend_flag; }
				set { _attend_flag = value; }
			}
			/// <summary>
			/// Same name and field number 10 as FriendInfo.power_warfare_uid; both are required
			/// ints.
			/// </summary>
			private int _power_warfare_uid;
			[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"power_warfare_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int power_warfare_uid
			{
				get { return _power_warfare_uid; }
				set { _power_warfare_uid = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"HallOfFameInfo")]
		public partial class HallOfFameInfo : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Fields 1 to 7 are required apart from nick_name and leader_info. The guild block
			/// from field 8 on is optional, with its ints dropped when 0 and guild_name null when
			/// absent.
			/// </summary>
			private int _user_id;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int user_id
			{
				get { return _user_id; }
				set { _user_id = value; }
			}
			private int _user_level;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"user_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int user_level
			{
				get { return _user_level; }
				set { _user_level = value; }
			}
			private string _nick_name;
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nick_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string nick_name
			{
				get { return _nick_name; }
				set { _nick_name = value; }
			}
			/// <summary>
			/// Optional ItemInfo at field 4; a reader has to handle null.
			/// </summary>
			private ItemInfo _leader_info;
			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"leader_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public ItemInfo leader_info
			{
				get { return _leader_info; }
				set { _leader_info = value; }
			}
			/// <summary>
			/// A 64-bit long, while season_rank beside it is a 32-bit int.
			/// </summary>
			private long _season_score;
			[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"season_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public long season_score
			{
				get { return _season_score; }
				set { _season_score = value; }
			}
			private int _season_rank;
			[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"season_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int season_rank
			{
				get { return _season_rank; }
				set { _season_rank = value; }
			}
			/// <summary>
			/// Required int, written even at 0.
			/// </summary>
			private int _consecutive_week;
			[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"consecutive_week", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int consecutive_week
			{
				get { return _consecutive_week; }
				set { _consecutive_week = value; }
			}
			/// <summary>
			/// Optional with default 0: a guild_id of 0 is not sent, and an absent one reads back
			/// as 0.
			/// </summary>
			private int _guild_id;
			[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int guild_id
			{
				get { return _guild_id; }
				set { _guild_id = value; }
			}
			private int _guild_exp;
			[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"guild_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int guild_exp
			{
				get { return _guild_exp; }
				set { _guild_exp = value; }
			}
			private string _guild_name;
			[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string guild_name
			{
				get { return _guild_name; }
				set { _guild_name = value; }
			}
			private int _guild_mark_id;
			[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"guild_mark_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int guild_mark_id
			{
				get { return _guild_mark_id; }
				set { _guild_mark_id = value; }
			}
			private int _guild_symbol_id;
			[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"guild_symbol_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int guild_symbol_id
			{
				get { return _guild_symbol_id; }
				set { _guild_symbol_id = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"HeroExpInfo")]
		public partial class HeroExpInfo : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// HeroExpInfo is three required ints; each key/value pair takes two bytes while the
			/// value stays below 128.
			/// </summary>
			private int _hero_uid;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"hero_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int hero_uid
			{
				get { return _hero_uid; }
				set { _hero_uid = value; }
			}
			private int _level;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int level
			{
				get { return _level; }
				set { _level = value; }
			}
			/// <summary>
			/// Required int, sent even at 0.
			/// </summary>
			private int _exp;
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int exp
			{
				get { return _exp; }
				set { _exp = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"HeroInfo")]
		public partial class HeroInfo : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Only uid and hero_index are required; every other scalar is optional with default 0
			/// or false. So a new HeroInfo serializes as just two fields plus any list elements.
			/// </summary>
			private int _uid;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int uid
			{
				get { return _uid; }
				set { _uid = value; }
			}
			private int _hero_index;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"hero_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int hero_index
			{
				get { return _hero_index; }
				set { _hero_index = value; }
			}
			/// <summary>
			/// Field 3 here, while ItemInfo.level is field 7. The two classes share many member
			/// names but not their numbers, so one can't be read as the other.
			/// </summary>
			private int _level;
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int level
			{
				get { return _level; }
				set { _level = value; }
			}
			private int _exp;
			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int exp
			{
				get { return _exp; }
				set { _exp = value; }
			}
			private int _enchant_lv;
			[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"enchant_lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int enchant_lv
			{
				get { return _enchant_lv; }
				set { _enchant_lv = value; }
			}
			private int _enchant_exp;
			[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"enchant_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int enchant_exp
			{
				get { return _enchant_exp; }
				set { _enchant_exp = value; }
			}
			private int _trans_lv;
			[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"trans_lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int trans_lv
			{
				get { return _trans_lv; }
				set { _trans_lv = value; }
			}
			/// <summary>
			/// Optional with default false: a locked hero sends 0x40 0x01, and an unlocked one
			/// sends nothing for this field.
			/// </summary>
			private bool _is_lock;
			[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"is_lock", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue(default(bool))]
			public bool is_lock
			{
				get { return _is_lock; }
				set { _is_lock = value; }
			}
			private int _costume_index;
			[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"costume_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int costume_index
			{
				get { return _costume_index; }
				set { _costume_index = value; }
			}
			/// <summary>
			/// slot_list, team_list and remodeling_list are readonly int lists that are never null;
			/// each element gets its own key.
			/// </summary>
			private readonly List<int> _slot_list = new List<int>();
			[global::ProtoBuf.ProtoMember(10, Name=@"slot_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public List<int> slot_list
			{
				get { return _slot_list; }
			}
			private readonly List<int> _team_list = new List<int>();
			[global::ProtoBuf.ProtoMember(11, Name=@"team_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public List<int> team_list
			{
				get { return _team_list; }
			}
			private readonly List<int> _remodeling_list = new List<int>();
			[global::ProtoBuf.ProtoMember(12, Name=@"remodeling_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public List<int> remodeling_list
			{
				get { return _remodeling_list; }
			}
			/// <summary>
			/// Each HeroSkill is written as a length-prefixed sub-message under field 13 (key
			/// 0x6A).
			/// </summary>
			private readonly List<HeroSkill> _skill_list = new List<HeroSkill>();
			[global::ProtoBuf.ProtoMember(13, Name=@"skill_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public List<HeroSkill> skill_list
			{
				get { return _skill_list; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"HeroSkill")]
		public partial class HeroSkill : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Both HeroSkill ints are required; the same class serves HeroInfo.skill_list and
			/// ItemInfo.skill_list.
			/// </summary>
			private int _skill_id;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"skill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int skill_id
			{
				get { return _skill_id; }
				set { _skill_id = value; }
			}
			private int _skill_lv;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"skill_lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int skill_lv
			{
				get { return _skill_lv; }
				set { _skill_lv = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"ItemInfo")]
		public partial class ItemInfo : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// item_id is the only required scalar here. item_uid and every other scalar default to
			/// 0 or false and are dropped when they hold that value.
			/// </summary>
			private int _item_uid;
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int item_uid
			{
				get { return _item_uid; }
				set { _item_uid = value; }
			}
			private int _item_id;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int item_id
			{
				get { return _item_id; }
				set { _item_id = value; }
			}
			/// <summary>
			/// Optional with default 0, so a count of 0 is not sent.
			/// </summary>
			private int _item_cnt;
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"item_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int item_cnt
			{
				get { return _item_cnt; }
				set { _item_cnt = value; }
			}
			/// <summary>
			/// Readonly int list at field 4, never null.
			/// </summary>
			private readonly List<int> _team_list = new List<int>();
			[global::ProtoBuf.ProtoMember(4, Name=@"team_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public List<int> team_list
			{
				get { return _team_list; }
			}
			/// <summary>
			/// Numbered 6, and no member uses field 5. Anything received under 5 therefore has no
			/// property and goes to extensionObject.
			/// </summary>
			private readonly List<EquipItem> _equip_list = new List<EquipItem>();
			[global::ProtoBuf.ProtoMember(6, Name=@"equip_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public List<EquipItem> equip_list
			{
				get { return _equip_list; }
			}
			private int _level;
			[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int level
			{
				get { return _level; }
				set { _level = value; }
			}
			private int _exp;
			[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int exp
			{
				get { return _exp; }
				set { _exp = value; }
			}
			/// <summary>
			/// Optional with default 0; the same member is field 5 in HeroInfo.
			/// </summary>
			private int _enchant_lv;
			[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"enchant_lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int enchant_lv
			{
				get { return _enchant_lv; }
				set { _enchant_lv = value; }
			}
			private int _enchant_exp;
			[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"enchant_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int enchant_exp
			{
				get { return _enchant_exp; }
				set { _enchant_exp = value; }
			}
			private bool _is_lock;
			[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"is_lock", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue(default(bool))]
			public bool is_lock
			{
				get { return _is_lock; }
				set { _is_lock = value; }
			}
			private int _trans_lv;
			[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"trans_lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int trans_lv
			{
				get { return _trans_lv; }
				set { _trans_lv = value; }
			}
			private readonly List<int> _option_list = new List<int>();
			[global::ProtoBuf.ProtoMember(13, Name=@"option_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public List<int> option_list
			{
				get { return _option_list; }
			}
			/// <summary>
			/// Optional with default false; only a true value reaches the wire.
			/// </summary>
			private bool _is_character;
			[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"is_character", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue(default(bool))]
			public bool is_character
			{
				get { return _is_character; }
				set { _is_character = value; }
			}
			/// <summary>
			/// Each HeroSkill goes under field 15, key 15&lt;&lt;3|2 = 122 (0x7A), the last field
			/// number with a one-byte key.
			/// </summary>
			private readonly List<HeroSkill> _skill_list = new List<HeroSkill>();
			[global::ProtoBuf.ProtoMember(15, Name=@"skill_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public List<HeroSkill> skill_list
			{
				get { return _skill_list; }
			}
			/// <summary>
			/// Field 16 is the first here whose key needs two bytes: 16&lt;&lt;3 = 128 is more than
			/// the 7 bits one varint byte holds, so every remodeling entry costs an extra byte.
			/// </summary>
			private readonly List<int> _remodeling_list = new List<int>();
			[global::ProtoBuf.ProtoMember(16, Name=@"remodeling_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public List<int> remodeling_list
			{
				get { return _remodeling_list; }
			}
			/// <summary>
			/// Fields 17 and 18 hold the main enchant pair, both optional with default 0.
			/// </summary>
			private int _main_enchant_lv;
			[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"main_enchant_lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int main_enchant_lv
			{
				get { return _main_enchant_lv; }
				set { _main_enchant_lv = value; }
			}
			private int _main_enchant_exp;
			[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"main_enchant_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int main_enchant_exp
			{
				get { return _main_enchant_exp; }
				set { _main_enchant_exp = value; }
			}
			/// <summary>
			/// Field 19, optional with default 0; the same member in HeroInfo is field 9.
			/// </summary>
			private int _costume_index;
			[global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"costume_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int costume_index
			{
				get { return _costume_index; }
				set { _costume_index = value; }
			}

			/// <summary>
			/// On reading, data under the unused field 5 lands in this store and is written out
			/// again on re-serializing.
			/// </summary>
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"MyTeamInfo")]
		public partial class MyTeamInfo : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// MyTeamInfo: team_idx and leader_uid are required, and hero_list holds plain ints.
			/// </summary>
			private int _team_idx;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"team_idx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int team_idx
			{
				get { return _team_idx; }
				set { _team_idx = value; }
			}
			private int _leader_uid;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"leader_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int leader_uid
			{
				get { return _leader_uid; }
				set { _leader_uid = value; }
			}
			/// <summary>
			/// Readonly and never null; order is kept as added and as received.
			/// </summary>
			private readonly List<int> _hero_list = new List<int>();
			[global::ProtoBuf.ProtoMember(3, Name=@"hero_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public List<int> hero_list
			{
				get { return _hero_list; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"PlayerSkill")]
		public partial class PlayerSkill : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// PlayerSkill is two int lists and nothing else; with both empty it writes no field
			/// data.
			/// </summary>
			private readonly List<int> _attack_skill = new List<int>();
			[global::ProtoBuf.ProtoMember(1, Name=@"attack_skill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public List<int> attack_skill
			{
				get { return _attack_skill; }
			}
			private readonly List<int> _defense_skill = new List<int>();
			[global::ProtoBuf.ProtoMember(2, Name=@"defense_skill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public List<int> defense_skill
			{
				get { return _defense_skill; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"Profile")]
		public partial class Profile : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Profile holds three required counters, an optional WaveInfo, a required
			/// last_tower_id and two optional strings.
			/// </summary>
			private int _last_stage_id;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"last_stage_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int last_stage_id
			{
				get { return _last_stage_id; }
				set { _last_stage_id = value; }
			}
			/// <summary>
			/// Required int, sent even at 0.
			/// </summary>
			private int _pvp_win;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"pvp_win", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int pvp_win
			{
				get { return _pvp_win; }
				set { _pvp_win = value; }
			}
			private int _pvp_lose;
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"pvp_lose", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int pvp_lose
			{
				get { return _pvp_lose; }
				set { _pvp_lose = value; }
			}
			/// <summary>
			/// Optional and null when absent, even though WaveInfo's own two fields are required
			/// whenever it is sent.
			/// </summary>
			private WaveInfo _wave_info;
			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"wave_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public WaveInfo wave_info
			{
				get { return _wave_info; }
				set { _wave_info = value; }
			}
			private int _last_tower_id;
			[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"last_tower_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int last_tower_id
			{
				get { return _last_tower_id; }
				set { _last_tower_id = value; }
			}
			/// <summary>
			/// The optional strings memo and guild_name read back as null when absent.
			/// </summary>
			private string _memo;
			[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"memo", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string memo
			{
				get { return _memo; }
				set { _memo = value; }
			}
			private string _guild_name;
			[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string guild_name
			{
				get { return _guild_name; }
				set { _guild_name = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"PVPListInfo")]
		public partial class PVPListInfo : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Optional with default 0, so rank 0 is not sent; user_id, level and pvp_point are
			/// required.
			/// </summary>
			private int _rank;
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int rank
			{
				get { return _rank; }
				set { _rank = value; }
			}
			private int _user_id;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int user_id
			{
				get { return _user_id; }
				set { _user_id = value; }
			}
			private string _nick_name;
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nick_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string nick_name
			{
				get { return _nick_name; }
				set { _nick_name = value; }
			}
			private int _level;
			[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int level
			{
				get { return _level; }
				set { _level = value; }
			}
			/// <summary>
			/// Required int at field 5 (key 0x28).
			/// </summary>
			private int _pvp_point;
			[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"pvp_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int pvp_point
			{
				get { return _pvp_point; }
				set { _pvp_point = value; }
			}
			private ItemInfo _leader_info;
			[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"leader_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public ItemInfo leader_info
			{
				get { return _leader_info; }
				set { _leader_info = value; }
			}
			/// <summary>
			/// Optional with default false; win_cnt and lose_cnt after it are optional ints that
			/// are dropped when 0.
			/// </summary>
			private bool _win_flag;
			[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"win_flag", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue(default(bool))]
			public bool win_flag
			{
				get { return _win_flag; }
				set { _win_flag = value; }
			}
			private int _win_cnt;
			[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"win_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int win_cnt
			{
				get { return _win_cnt; }
				set { _win_cnt = value; }
			}
			private int _lose_cnt;
			[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"lose_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int lose_cnt
			{
				get { return _lose_cnt; }
				set { _lose_cnt = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"RaidGuildInfo")]
		public partial class RaidGuildInfo : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// RaidGuildInfo's first four members mirror GuildInfo's at fields 1 to 4; then field 5
			/// is skipped and rank sits at 6.
			/// </summary>
			private int _guild_uid;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"guild_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int guild_uid
			{
				get { return _guild_uid; }
				set { _guild_uid = value; }
			}
			private string _guild_name;
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string guild_name
			{
				get { return _guild_name; }
				set { _guild_name = value; }
			}
			private int _symbol_id;
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"symbol_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int symbol_id
			{
				get { return _symbol_id; }
				set { _symbol_id = value; }
			}
			private int _mark_id;
			[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"mark_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int mark_id
			{
				get { return _mark_id; }
				set { _mark_id = value; }
			}
			/// <summary>
			/// Field 6; field 5 has no member, so data under it ends up in extensionObject.
			/// </summary>
			private int _rank;
			[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int rank
			{
				get { return _rank; }
				set { _rank = value; }
			}
			/// <summary>
			/// A 64-bit long, so damage totals above 2147483647 fit.
			/// </summary>
			private long _total_damage;
			[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"total_damage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public long total_damage
			{
				get { return _total_damage; }
				set { _total_damage = value; }
			}
			private int _exp;
			[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int exp
			{
				get { return _exp; }
				set { _exp = value; }
			}
			/// <summary>
			/// Optional with default 0, unlike GuildInfo.member_cnt, which is required.
			/// </summary>
			private int _member_cnt;
			[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"member_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int member_cnt
			{
				get { return _member_cnt; }
				set { _member_cnt = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"RaidMemberInfo")]
		public partial class RaidMemberInfo : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// In RaidMemberInfo, member_uid, total_damage and level are required and the rest are
			/// optional.
			/// </summary>
			private int _member_uid;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"member_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int member_uid
			{
				get { return _member_uid; }
				set { _member_uid = value; }
			}
			private string _nick_name;
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nick_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string nick_name
			{
				get { return _nick_name; }
				set { _nick_name = value; }
			}
			/// <summary>
			/// Optional TeamInfo, null when absent; it carries its own ItemInfo list.
			/// </summary>
			private TeamInfo _raid_team;
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"raid_team", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public TeamInfo raid_team
			{
				get { return _raid_team; }
				set { _raid_team = value; }
			}
			/// <summary>
			/// Optional with default 0; an absent raid_cnt reads back as 0.
			/// </summary>
			private int _raid_cnt;
			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"raid_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int raid_cnt
			{
				get { return _raid_cnt; }
				set { _raid_cnt = value; }
			}
			/// <summary>
			/// A 64-bit long, like RaidGuildInfo.total_damage.
			/// </summary>
			private long _total_damage;
			[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"total_damage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public long total_damage
			{
				get { return _total_damage; }
				set { _total_damage = value; }
			}
			/// <summary>
			/// Optional ItemInfo, null when absent.
			/// </summary>
			private ItemInfo _raid_hero;
			[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"raid_hero", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public ItemInfo raid_hero
			{
				get { return _raid_hero; }
				set { _raid_hero = value; }
			}
			private int _level;
			[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int level
			{
				get { return _level; }
				set { _level = value; }
			}
			/// <summary>
			/// Optional with default 0, so rank 0 is not sent.
			/// </summary>
			private int _rank;
			[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int rank
			{
				get { return _rank; }
				set { _rank = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"Receipt")]
		public partial class Receipt : global::ProtoBuf.IExtensible
		{
			// pay_type codes: the numbers the client's shop sends for the same stores (EventLobbyShop).
			public enum eType { PP_ANDROID_GOOGLEPLAY = 1, PP_IOS = 11, PP_ANDROID_ONESTORE = 13 }

			/// <summary>
			/// Held as an int, not an eType, so setting it takes a cast: (int)Receipt.eType.PP_IOS
			/// gives 11. Any other int is written as is.
			/// </summary>
			private int _pay_type;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"pay_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int pay_type
			{
				get { return _pay_type; }
				set { _pay_type = value; }
			}
			/// <summary>
			/// The five strings from pay_id to product_id are optional; each reads back as null
			/// when absent.
			/// </summary>
			private string _pay_id;
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pay_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string pay_id
			{
				get { return _pay_id; }
				set { _pay_id = value; }
			}
			/// <summary>
			/// Optional string under field 3; null is not written.
			/// </summary>
			private string _transaction_id;
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string transaction_id
			{
				get { return _transaction_id; }
				set { _transaction_id = value; }
			}
			private string _purchaseToken;
			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"purchaseToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string purchaseToken
			{
				get { return _purchaseToken; }
				set { _purchaseToken = value; }
			}
			private string _payload;
			[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"payload", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string payload
			{
				get { return _payload; }
				set { _payload = value; }
			}
			private string _product_id;
			[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"product_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string product_id
			{
				get { return _product_id; }
				set { _product_id = value; }
			}
			/// <summary>
			/// Required bool, written even when false.
			/// </summary>
			private bool _already_purchase;
			[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"already_purchase", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public bool already_purchase
			{
				get { return _already_purchase; }
				set { _already_purchase = value; }
			}
			/// <summary>
			/// Optional string under field 8.
			/// </summary>
			private string _web_result;
			[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"web_result", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string web_result
			{
				get { return _web_result; }
				set { _web_result = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"SecretDungeonInfo")]
		public partial class SecretDungeonInfo : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// SecretDungeonInfo: nick_name and leader_info are optional; user_id, dungeon_id,
			/// remain_time and join_flag are required.
			/// </summary>
			private int _user_id;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int user_id
			{
				get { return _user_id; }
				set { _user_id = value; }
			}
			private string _nick_name;
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nick_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string nick_name
			{
				get { return _nick_name; }
				set { _nick_name = value; }
			}
			private ItemInfo _leader_info;
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"leader_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public ItemInfo leader_info
			{
				get { return _leader_info; }
				set { _leader_info = value; }
			}
			/// <summary>
			/// Required int at field 4.
			/// </summary>
			private int _dungeon_id;
			[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"dungeon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int dungeon_id
			{
				get { return _dungeon_id; }
				set { _dungeon_id = value; }
			}
			private int _remain_time;
			[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"remain_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int remain_time
			{
				get { return _remain_time; }
				set { _remain_time = value; }
			}
			/// <summary>
			/// Required bool, so false is written explicitly.
			/// </summary>
			private bool _join_flag;
			[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"join_flag", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public bool join_flag
			{
				get { return _join_flag; }
				set { _join_flag = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"StageInfo")]
		public partial class StageInfo : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// StageInfo's three ints are required, so a star_cnt of 0 is still sent.
			/// </summary>
			private int _stage_id;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"stage_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int stage_id
			{
				get { return _stage_id; }
				set { _stage_id = value; }
			}
			private int _star_cnt;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"star_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int star_cnt
			{
				get { return _star_cnt; }
				set { _star_cnt = value; }
			}
			private int _group_id;
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"group_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int group_id
			{
				get { return _group_id; }
				set { _group_id = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"TeamInfo")]
		public partial class TeamInfo : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// reader_uid is required; hero_info is a list of full ItemInfo messages, each written
			/// length-prefixed under field 2.
			/// </summary>
			private int _reader_uid;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"reader_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int reader_uid
			{
				get { return _reader_uid; }
				set { _reader_uid = value; }
			}
			/// <summary>
			/// Readonly and never null; received entries are appended in wire order.
			/// </summary>
			private readonly List<ItemInfo> _hero_info = new List<ItemInfo>();
			[global::ProtoBuf.ProtoMember(2, Name=@"hero_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public List<ItemInfo> hero_info
			{
				get { return _hero_info; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"TicketInfo")]
		public partial class TicketInfo : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// All three TicketInfo ints are required.
			/// </summary>
			private int _ticket_type;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ticket_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int ticket_type
			{
				get { return _ticket_type; }
				set { _ticket_type = value; }
			}
			private int _ticket_cnt;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ticket_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int ticket_cnt
			{
				get { return _ticket_cnt; }
				set { _ticket_cnt = value; }
			}
			private int _ticket_time;
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"ticket_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int ticket_time
			{
				get { return _ticket_time; }
				set { _ticket_time = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"UseGoods")]
		public partial class UseGoods : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// UseGoods is a pair of required ints, each sent even at 0.
			/// </summary>
			private int _goods_id;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"goods_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int goods_id
			{
				get { return _goods_id; }
				set { _goods_id = value; }
			}
			private int _goods_value;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"goods_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int goods_value
			{
				get { return _goods_value; }
				set { _goods_value = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[global::ProtoBuf.ProtoContract(Name=@"WaveInfo")]
		public partial class WaveInfo : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Both WaveInfo ints are required; Profile.wave_info is where this class is carried.
			/// </summary>
			private int _wave_score;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"wave_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int wave_score
			{
				get { return _wave_score; }
				set { _wave_score = value; }
			}
			private int _wave_stage;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"wave_stage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int wave_stage
			{
				get { return _wave_stage; }
				set { _wave_stage = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		// type and slot of an enchant or upgrade: a bloodstone is sent as 1 (on a hero) or 2 (in the bag)
		// (OnBloodStoneStrengthen); a soul weapon, by the same pattern, as 3 or 4 (guess); its slot is
		// NobDefine.Constant.SUBITEM_SLOT_INDEX (7).
		public enum eTargetType { TargetCharacterSubItem = 3, TargetSubItemBag = 4 }
		/// <summary>
		/// Neither this enum nor eTargetType carries ProtoContract or ProtoEnum attributes, and no
		/// message member in this file is typed with either.
		/// </summary>
		public enum eSubItemSlot { SubItemSlotSit = 7 }

		/// <summary>
		/// Common has no data members of its own; its nested classes are the messages, and this
		/// store serves only a Common instance itself.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
