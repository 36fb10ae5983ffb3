/*
 * Converts Common and its nested message types (ActionInfo, AdventureReport, AttendInfo,
 * CollectionInfo, CostumeData, EquipItem, EventList) to and from the protobuf wire format using
 * protobuf-net's ProtoWriter and ProtoReader. Each type has a Write that emits its fields in
 * ascending field-number order and a Read that loops over incoming field headers until none
 * remain, sending each number to the matching member. Read accepts an existing instance or null.
 * On null it creates the object when the first field arrives and registers it with NoteObject, and
 * it still returns a new empty object when the stream holds no fields. Field numbers a Read does
 * not recognise are kept as extension data, and every Write appends that data back, so those
 * fields survive a read-then-write round trip.
 */
using noblesse;
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class noblesse_serializer : TypeModel
{
	private static readonly Dictionary<Type, int> knownTypes;

	/// <summary>
	/// Common has no declared fields in this layout, so writing it only re-emits the unknown fields
	/// captured when it was read. obj must be non-null, because GetType is called on it before
	/// anything else.
	/// </summary>
	private static void Write(Common obj, ProtoWriter writer)
	{
		// Only the exact type is accepted. A subclass instance is rejected here rather than being
		// written as if it were the base type.
		if (obj.GetType() != typeof(Common))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(Common), obj.GetType());
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Because Common has no known field numbers here, every field header is routed to extension
	/// data whatever its number.
	/// </summary>
	private static Common Read(Common obj, ProtoReader reader)
	{
		int field;
		// ReadFieldHeader returns 0 at the end of the current message or sub-message, which is
		// what ends the loop.
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (obj == null)
			{
				Common common = new Common();
				// NoteObject registers the new instance with the reader before any field is stored
				// into it.
				ProtoReader.NoteObject(common, reader);
				obj = common;
			}
			// AppendExtensionData keeps the raw bytes of the current field on obj instead of
			// skipping them, so Write can reproduce them later.
			reader.AppendExtensionData(obj);
		}
		// This branch is reached when the payload had zero fields. Callers passing null still get
		// a non-null instance back.
		if (obj == null)
		{
			Common common2 = new Common();
			ProtoReader.NoteObject(common2, reader);
			obj = common2;
		}
		return obj;
	}

	/// <summary>
	/// Fields 1 to 3 are always written, even when zero, but reward_flag (field 4) is written only
	/// when true. A Read into an existing object whose reward_flag is already true therefore keeps
	/// true when the sender's value was false.
	/// </summary>
	private static void Write(Common.ActionInfo obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(Common.ActionInfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(Common.ActionInfo), obj.GetType());
		}
		int action_id = obj.action_id;
		// A header is (field << 3) | wire type. For field 1 as Variant that is (1 << 3) | 0 = 8,
		// so an action_id of 5 goes out as the bytes 0x08 0x05. Negative int32 values are
		// varint-encoded as 64-bit and take ten bytes.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(action_id, writer);
		int action_count = obj.action_count;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(action_count, writer);
		int last_reward = obj.last_reward;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(last_reward, writer);
		bool reward_flag = obj.reward_flag;
		if (reward_flag)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(reward_flag, writer);
		}
		// Appending extension data last places the preserved unknown fields after the known ones
		// in the output.
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Each recognised field overwrites its member, so if a field number appears twice in the
	/// stream the last value wins. Fields that are absent leave whatever obj already held.
	/// </summary>
	private static Common.ActionInfo Read(Common.ActionInfo obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field == 1)
			{
				// The create-if-null step is repeated in every branch so the object exists
				// whichever field happens to arrive first.
				if (obj == null)
				{
					Common.ActionInfo actionInfo = new Common.ActionInfo();
					ProtoReader.NoteObject(actionInfo, reader);
					obj = actionInfo;
				}
				int action_id = reader.ReadInt32();
				obj.action_id = action_id;
			}
			else if (field != 2)
			{
				if (field == 3)
				{
					if (obj == null)
					{
						Common.ActionInfo actionInfo2 = new Common.ActionInfo();
						ProtoReader.NoteObject(actionInfo2, reader);
						obj = actionInfo2;
					}
					int last_reward = reader.ReadInt32();
					obj.last_reward = last_reward;
				}
				else if (field == 4)
				{
					if (obj == null)
					{
						Common.ActionInfo actionInfo3 = new Common.ActionInfo();
						ProtoReader.NoteObject(actionInfo3, reader);
						obj = actionInfo3;
					}
					// The value is stored as decoded. The absence of field 4 is the writer's way
					// of sending false, and in that case this line is never reached.
					bool reward_flag = reader.ReadBoolean();
					obj.reward_flag = reward_flag;
				}
				else
				{
					if (obj == null)
					{
						Common.ActionInfo actionInfo4 = new Common.ActionInfo();
						ProtoReader.NoteObject(actionInfo4, reader);
						obj = actionInfo4;
					}
					// Any field number other than 1 to 4 lands here. Its bytes are preserved
					// rather than dropped.
					reader.AppendExtensionData(obj);
				}
			}
			else
			{
				if (obj == null)
				{
					Common.ActionInfo actionInfo5 = new Common.ActionInfo();
					ProtoReader.NoteObject(actionInfo5, reader);
					obj = actionInfo5;
				}
				// Field 2 is handled in the outer else, reached only when the number is exactly 2.
				int action_count = reader.ReadInt32();
				obj.action_count = action_count;
			}
		}
		// This handles an empty message, as in the Common reader.
		if (obj == null)
		{
			Common.ActionInfo actionInfo6 = new Common.ActionInfo();
			ProtoReader.NoteObject(actionInfo6, reader);
			obj = actionInfo6;
		}
		return obj;
	}

	/// <summary>
	/// Fields 1 and 3 are always written. Fields 4, 5 and 6 are skipped when zero. Each
	/// character_list element gets its own field-2 header, so the list is emitted in unpacked form.
	/// </summary>
	private static void Write(Common.AdventureReport obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(Common.AdventureReport))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(Common.AdventureReport), obj.GetType());
		}
		int adventure_index = obj.adventure_index;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(adventure_index, writer);
		List<int> character_list = obj.character_list;
		// A null list writes nothing, which is byte-for-byte the same as an empty list, so a later
		// Read cannot tell the two apart.
		if (character_list != null)
		{
			// Elements are written in list order. For a character_list of [3, 7], this writes 0x10
			// 0x03 0x10 0x07, with header (2 << 3) | 0 = 0x10 before each value.
			for (int i = 0; i < character_list.Count; i++)
			{
				int character = character_list[i];
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(character, writer);
			}
		}
		int adventure_flag = obj.adventure_flag;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(adventure_flag, writer);
		int success_rate = obj.success_rate;
		// A zero success_rate is not written. On reading, the absent field leaves success_rate at
		// whatever the target object already held.
		if (success_rate != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(success_rate, writer);
		}
		int remain_time = obj.remain_time;
		// Both remain_time and adventure_difficulty follow the same skip-when-zero rule as
		// success_rate.
		if (remain_time != 0)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(remain_time, writer);
		}
		int adventure_difficulty = obj.adventure_difficulty;
		if (adventure_difficulty != 0)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteInt32(adventure_difficulty, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Fields 1 and 3 to 6 are scalar and last-wins. Field 2 is repeated and is handled in the
	/// final else branch, which appends rather than overwrites.
	/// </summary>
	private static Common.AdventureReport Read(Common.AdventureReport obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field == 1)
			{
				if (obj == null)
				{
					Common.AdventureReport adventureReport = new Common.AdventureReport();
					ProtoReader.NoteObject(adventureReport, reader);
					obj = adventureReport;
				}
				int adventure_index = reader.ReadInt32();
				obj.adventure_index = adventure_index;
			}
			else if (field != 2)
			{
				if (field != 3)
				{
					if (field != 4)
					{
						if (field != 5)
						{
							if (field != 6)
							{
								// Any number outside 1 to 6 reaches this innermost branch and is
								// kept as extension data.
								if (obj == null)
								{
									Common.AdventureReport adventureReport2 = new Common.AdventureReport();
									ProtoReader.NoteObject(adventureReport2, reader);
									obj = adventureReport2;
								}
								reader.AppendExtensionData(obj);
							}
							else
							{
								if (obj == null)
								{
									Common.AdventureReport adventureReport3 = new Common.AdventureReport();
									ProtoReader.NoteObject(adventureReport3, reader);
									obj = adventureReport3;
								}
								int adventure_difficulty = reader.ReadInt32();
								obj.adventure_difficulty = adventure_difficulty;
							}
						}
						else
						{
							if (obj == null)
							{
								Common.AdventureReport adventureReport4 = new Common.AdventureReport();
								ProtoReader.NoteObject(adventureReport4, reader);
								obj = adventureReport4;
							}
							int remain_time = reader.ReadInt32();
							obj.remain_time = remain_time;
						}
					}
					else
					{
						if (obj == null)
						{
							Common.AdventureReport adventureReport5 = new Common.AdventureReport();
							ProtoReader.NoteObject(adventureReport5, reader);
							obj = adventureReport5;
						}
						int success_rate = reader.ReadInt32();
						obj.success_rate = success_rate;
					}
				}
				else
				{
					if (obj == null)
					{
						Common.AdventureReport adventureReport6 = new Common.AdventureReport();
						ProtoReader.NoteObject(adventureReport6, reader);
						obj = adventureReport6;
					}
					int adventure_flag = reader.ReadInt32();
					obj.adventure_flag = adventure_flag;
				}
			}
			else
			{
				if (obj == null)
				{
					Common.AdventureReport adventureReport7 = new Common.AdventureReport();
					ProtoReader.NoteObject(adventureReport7, reader);
					obj = adventureReport7;
				}
				// When obj already has a list, the decoded values are appended to it rather than
				// replacing its contents.
				List<int> list = obj.character_list;
				if (list == null)
				{
					list = new List<int>();
				}
				// Both encodings of a repeated varint field are accepted. Wire type String means
				// the packed form: one length prefix followed by bare varints. Any other wire type
				// is the unpacked form, with a header before every value.
				if (reader.WireType != WireType.String)
				{
					// TryReadFieldHeader consumes the next header only if it carries this same
					// field number, so a run of consecutive field-2 entries is drained in one
					// pass. A field-2 entry that appears later, after some other field, comes back
					// through the outer loop to this branch.
					int fieldNumber = reader.FieldNumber;
					do
					{
						list.Add(reader.ReadInt32());
					}
					while (reader.TryReadFieldHeader(fieldNumber));
				}
				else
				{
					// Packed [3, 7] arrives as 0x12 0x02 0x03 0x07: header (2 << 3) | 2 = 0x12,
					// length 2, then the two values. StartSubItem limits reading to those 2 bytes,
					// and HasSubValue turns false at that limit.
					SubItemToken token = ProtoReader.StartSubItem(reader);
					while (ProtoReader.HasSubValue(WireType.Variant, reader))
					{
						list.Add(reader.ReadInt32());
					}
					// EndSubItem must receive the token from StartSubItem so the outer message's
					// bounds are restored before the next header is read.
					ProtoReader.EndSubItem(token, reader);
				}
			}
		}
		if (obj == null)
		{
			Common.AdventureReport adventureReport8 = new Common.AdventureReport();
			ProtoReader.NoteObject(adventureReport8, reader);
			obj = adventureReport8;
		}
		return obj;
	}

	/// <summary>
	/// All four fields are written unconditionally, including attend_type when it is Common and
	/// attend_reward when it is false.
	/// </summary>
	private static void Write(Common.AttendInfo obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(Common.AttendInfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(Common.AttendInfo), obj.GetType());
		}
		Define.AttendType attendType = obj.attend_type;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		// The enum is mapped case by case to explicit wire numbers rather than cast: Common, Tab
		// and Event go out as 0, 1 and 2. Any other value is passed to ThrowEnumException instead
		// of being written as a number.
		switch (attendType)
		{
		case Define.AttendType.Common:
			ProtoWriter.WriteInt32(0, writer);
			break;
		case Define.AttendType.Tab:
			ProtoWriter.WriteInt32(1, writer);
			break;
		case Define.AttendType.Event:
			ProtoWriter.WriteInt32(2, writer);
			break;
		default:
			ProtoWriter.ThrowEnumException(writer, attendType);
			break;
		}
		int attend_cnt = obj.attend_cnt;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(attend_cnt, writer);
		bool attend_reward = obj.attend_reward;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteBoolean(attend_reward, writer);
		int attend_start = obj.attend_start;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(attend_start, writer);
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Field 1 goes through the reverse enum mapping. Fields 2 to 4 are plain scalars that
	/// overwrite their members.
	/// </summary>
	private static Common.AttendInfo Read(Common.AttendInfo obj, ProtoReader reader)
	{
		// This local starts at Common and is assigned to obj only inside the field-1 branch, so a
		// message without field 1 leaves obj.attend_type as it was.
		Define.AttendType attend_type = Define.AttendType.Common;
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field == 1)
			{
				if (obj == null)
				{
					Common.AttendInfo attendInfo = new Common.AttendInfo();
					ProtoReader.NoteObject(attendInfo, reader);
					obj = attendInfo;
				}
				int value = reader.ReadInt32();
				// This is the inverse of the mapping in Write. Wire value 0, 1 or 2 becomes
				// Common, Tab or Event; for example, 2 yields Event. Any other number goes to
				// ThrowEnumException.
				switch (value)
				{
				case 0:
					attend_type = Define.AttendType.Common;
					break;
				case 1:
					attend_type = Define.AttendType.Tab;
					break;
				case 2:
					attend_type = Define.AttendType.Event;
					break;
				default:
					reader.ThrowEnumException(typeof(Define.AttendType), value);
					break;
				}
				obj.attend_type = attend_type;
			}
			else if (field != 2)
			{
				if (field != 3)
				{
					if (field != 4)
					{
						if (obj == null)
						{
							Common.AttendInfo attendInfo2 = new Common.AttendInfo();
							ProtoReader.NoteObject(attendInfo2, reader);
							obj = attendInfo2;
						}
						// Numbers beyond 4 are preserved as extension data.
						reader.AppendExtensionData(obj);
					}
					else
					{
						if (obj == null)
						{
							Common.AttendInfo attendInfo3 = new Common.AttendInfo();
							ProtoReader.NoteObject(attendInfo3, reader);
							obj = attendInfo3;
						}
						int attend_start = reader.ReadInt32();
						obj.attend_start = attend_start;
					}
				}
				else
				{
					if (obj == null)
					{
						Common.AttendInfo attendInfo4 = new Common.AttendInfo();
						ProtoReader.NoteObject(attendInfo4, reader);
						obj = attendInfo4;
					}
					bool attend_reward = reader.ReadBoolean();
					obj.attend_reward = attend_reward;
				}
			}
			else
			{
				if (obj == null)
				{
					Common.AttendInfo attendInfo5 = new Common.AttendInfo();
					ProtoReader.NoteObject(attendInfo5, reader);
					obj = attendInfo5;
				}
				int attend_cnt = reader.ReadInt32();
				obj.attend_cnt = attend_cnt;
			}
		}
		if (obj == null)
		{
			Common.AttendInfo attendInfo6 = new Common.AttendInfo();
			ProtoReader.NoteObject(attendInfo6, reader);
			obj = attendInfo6;
		}
		return obj;
	}

	/// <summary>
	/// All three fields are always written. The two reward flags are emitted even when false, so a
	/// reader always receives an explicit value for each.
	/// </summary>
	private static void Write(Common.CollectionInfo obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(Common.CollectionInfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(Common.CollectionInfo), obj.GetType());
		}
		int collect_group = obj.collect_group;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(collect_group, writer);
		bool collect_reward = obj.collect_reward;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteBoolean(collect_reward, writer);
		bool maxlv_reward = obj.maxlv_reward;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteBoolean(maxlv_reward, writer);
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Field 1 is an int32, and fields 2 and 3 are booleans. Each overwrites its member, and other
	/// numbers are kept as extension data.
	/// </summary>
	private static Common.CollectionInfo Read(Common.CollectionInfo obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field == 1)
			{
				if (obj == null)
				{
					Common.CollectionInfo collectionInfo = new Common.CollectionInfo();
					ProtoReader.NoteObject(collectionInfo, reader);
					obj = collectionInfo;
				}
				int collect_group = reader.ReadInt32();
				obj.collect_group = collect_group;
			}
			else if (field != 2)
			{
				if (field != 3)
				{
					if (obj == null)
					{
						Common.CollectionInfo collectionInfo2 = new Common.CollectionInfo();
						ProtoReader.NoteObject(collectionInfo2, reader);
						obj = collectionInfo2;
					}
					reader.AppendExtensionData(obj);
				}
				else
				{
					if (obj == null)
					{
						Common.CollectionInfo collectionInfo3 = new Common.CollectionInfo();
						ProtoReader.NoteObject(collectionInfo3, reader);
						obj = collectionInfo3;
					}
					bool maxlv_reward = reader.ReadBoolean();
					obj.maxlv_reward = maxlv_reward;
				}
			}
			else
			{
				if (obj == null)
				{
					Common.CollectionInfo collectionInfo4 = new Common.CollectionInfo();
					ProtoReader.NoteObject(collectionInfo4, reader);
					obj = collectionInfo4;
				}
				bool collect_reward = reader.ReadBoolean();
				obj.collect_reward = collect_reward;
			}
		}
		if (obj == null)
		{
			Common.CollectionInfo collectionInfo5 = new Common.CollectionInfo();
			ProtoReader.NoteObject(collectionInfo5, reader);
			obj = collectionInfo5;
		}
		return obj;
	}

	/// <summary>
	/// Six int32 fields, numbered 1 to 6, are all written even when zero, so every written
	/// CostumeData carries each member explicitly.
	/// </summary>
	private static void Write(Common.CostumeData obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(Common.CostumeData))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(Common.CostumeData), obj.GetType());
		}
		int uid = obj.uid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(uid, writer);
		int user_id = obj.user_id;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(user_id, writer);
		int type = obj.type;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(type, writer);
		int index = obj.index;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(index, writer);
		int grade = obj.grade;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
		ProtoWriter.WriteInt32(grade, writer);
		int hero_uid = obj.hero_uid;
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
		ProtoWriter.WriteInt32(hero_uid, writer);
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Each of fields 1 to 6 maps onto one member. The nested checks rule out 2, 3, 4, 5 and 6 in
	/// turn, which leaves the innermost branch for numbers this layout does not define.
	/// </summary>
	private static Common.CostumeData Read(Common.CostumeData obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field == 1)
			{
				if (obj == null)
				{
					Common.CostumeData costumeData = new Common.CostumeData();
					ProtoReader.NoteObject(costumeData, reader);
					obj = costumeData;
				}
				int uid = reader.ReadInt32();
				obj.uid = uid;
			}
			else if (field != 2)
			{
				if (field != 3)
				{
					if (field != 4)
					{
						if (field != 5)
						{
							if (field != 6)
							{
								if (obj == null)
								{
									Common.CostumeData costumeData2 = new Common.CostumeData();
									ProtoReader.NoteObject(costumeData2, reader);
									obj = costumeData2;
								}
								reader.AppendExtensionData(obj);
							}
							else
							{
								if (obj == null)
								{
									Common.CostumeData costumeData3 = new Common.CostumeData();
									ProtoReader.NoteObject(costumeData3, reader);
									obj = costumeData3;
								}
								int hero_uid = reader.ReadInt32();
								obj.hero_uid = hero_uid;
							}
						}
						else
						{
							if (obj == null)
							{
								Common.CostumeData costumeData4 = new Common.CostumeData();
								ProtoReader.NoteObject(costumeData4, reader);
								obj = costumeData4;
							}
							int grade = reader.ReadInt32();
							obj.grade = grade;
						}
					}
					else
					{
						if (obj == null)
						{
							Common.CostumeData costumeData5 = new Common.CostumeData();
							ProtoReader.NoteObject(costumeData5, reader);
							obj = costumeData5;
						}
						int index = reader.ReadInt32();
						obj.index = index;
					}
				}
				else
				{
					if (obj == null)
					{
						Common.CostumeData costumeData6 = new Common.CostumeData();
						ProtoReader.NoteObject(costumeData6, reader);
						obj = costumeData6;
					}
					int type = reader.ReadInt32();
					obj.type = type;
				}
			}
			else
			{
				if (obj == null)
				{
					Common.CostumeData costumeData7 = new Common.CostumeData();
					ProtoReader.NoteObject(costumeData7, reader);
					obj = costumeData7;
				}
				int user_id = reader.ReadInt32();
				obj.user_id = user_id;
			}
		}
		if (obj == null)
		{
			Common.CostumeData costumeData8 = new Common.CostumeData();
			ProtoReader.NoteObject(costumeData8, reader);
			obj = costumeData8;
		}
		return obj;
	}

	/// <summary>
	/// Fields 1 to 3 always go out. Fields 4, 6 and 7 are skipped when zero, and option_list is
	/// written unpacked as one field-5 entry per element.
	/// </summary>
	private static void Write(Common.EquipItem obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(Common.EquipItem))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(Common.EquipItem), obj.GetType());
		}
		int slot = obj.slot;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(slot, writer);
		int item_id = obj.item_id;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(item_id, writer);
		int enchant_lv = obj.enchant_lv;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(enchant_lv, writer);
		int enchant_exp = obj.enchant_exp;
		if (enchant_exp != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(enchant_exp, writer);
		}
		List<int> option_list = obj.option_list;
		if (option_list != null)
		{
			// Element order is kept on the wire. For an option_list of [4], the output is header
			// (5 << 3) | 0 = 0x28 followed by 0x04.
			for (int i = 0; i < option_list.Count; i++)
			{
				int option = option_list[i];
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
				ProtoWriter.WriteInt32(option, writer);
			}
		}
		int main_enchant_lv = obj.main_enchant_lv;
		if (main_enchant_lv != 0)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteInt32(main_enchant_lv, writer);
		}
		int main_enchant_exp = obj.main_enchant_exp;
		if (main_enchant_exp != 0)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteInt32(main_enchant_exp, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Field 5 is the only repeated field and is read with the same packed-or-unpacked logic as
	/// AdventureReport's character_list. All other known fields are last-wins scalars.
	/// </summary>
	private static Common.EquipItem Read(Common.EquipItem obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field == 1)
			{
				if (obj == null)
				{
					Common.EquipItem equipItem = new Common.EquipItem();
					ProtoReader.NoteObject(equipItem, reader);
					obj = equipItem;
				}
				int slot = reader.ReadInt32();
				obj.slot = slot;
			}
			else if (field != 2)
			{
				if (field != 3)
				{
					if (field != 4)
					{
						if (field != 5)
						{
							if (field != 6)
							{
								if (field != 7)
								{
									if (obj == null)
									{
										Common.EquipItem equipItem2 = new Common.EquipItem();
										ProtoReader.NoteObject(equipItem2, reader);
										obj = equipItem2;
									}
									reader.AppendExtensionData(obj);
								}
								else
								{
									if (obj == null)
									{
										Common.EquipItem equipItem3 = new Common.EquipItem();
										ProtoReader.NoteObject(equipItem3, reader);
										obj = equipItem3;
									}
									int main_enchant_exp = reader.ReadInt32();
									obj.main_enchant_exp = main_enchant_exp;
								}
							}
							else
							{
								if (obj == null)
								{
									Common.EquipItem equipItem4 = new Common.EquipItem();
									ProtoReader.NoteObject(equipItem4, reader);
									obj = equipItem4;
								}
								int main_enchant_lv = reader.ReadInt32();
								obj.main_enchant_lv = main_enchant_lv;
							}
						}
						else
						{
							if (obj == null)
							{
								Common.EquipItem equipItem5 = new Common.EquipItem();
								ProtoReader.NoteObject(equipItem5, reader);
								obj = equipItem5;
							}
							// When obj already has an option_list, decoded values are appended to
							// it.
							List<int> list = obj.option_list;
							if (list == null)
							{
								list = new List<int>();
							}
							// Wire type String signals the packed encoding. Any other wire type is
							// read as consecutive unpacked field-5 entries.
							if (reader.WireType != WireType.String)
							{
								int fieldNumber = reader.FieldNumber;
								do
								{
									list.Add(reader.ReadInt32());
								}
								while (reader.TryReadFieldHeader(fieldNumber));
							}
							else
							{
								// The sub-item token bounds the packed run, and EndSubItem with
								// the same token must close it before the outer loop continues.
								SubItemToken token = ProtoReader.StartSubItem(reader);
								while (ProtoReader.HasSubValue(WireType.Variant, reader))
								{
									list.Add(reader.ReadInt32());
								}
								ProtoReader.EndSubItem(token, reader);
							}
						}
					}
					else
					{
						if (obj == null)
						{
							Common.EquipItem equipItem6 = new Common.EquipItem();
							ProtoReader.NoteObject(equipItem6, reader);
							obj = equipItem6;
						}
						int enchant_exp = reader.ReadInt32();
						obj.enchant_exp = enchant_exp;
					}
				}
				else
				{
					if (obj == null)
					{
						Common.EquipItem equipItem7 = new Common.EquipItem();
						ProtoReader.NoteObject(equipItem7, reader);
						obj = equipItem7;
					}
					int enchant_lv = reader.ReadInt32();
					obj.enchant_lv = enchant_lv;
				}
			}
			else
			{
				if (obj == null)
				{
					Common.EquipItem equipItem8 = new Common.EquipItem();
					ProtoReader.NoteObject(equipItem8, reader);
					obj = equipItem8;
				}
				int item_id = reader.ReadInt32();
				obj.item_id = item_id;
			}
		}
		if (obj == null)
		{
			Common.EquipItem equipItem9 = new Common.EquipItem();
			ProtoReader.NoteObject(equipItem9, reader);
			obj = equipItem9;
		}
		return obj;
	}

	/// <summary>
	/// Fields 1 to 3 are always written, even when zero. event_item follows as unpacked field-4
	/// entries, and a null list writes nothing.
	/// </summary>
	private static void Write(Common.EventList obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(Common.EventList))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(Common.EventList), obj.GetType());
		}
		int event_id = obj.event_id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(event_id, writer);
		int value = obj.value;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value, writer);
		int remain_time = obj.remain_time;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(remain_time, writer);
		List<int> event_item = obj.event_item;
		if (event_item != null)
		{
			for (int i = 0; i < event_item.Count; i++)
			{
				int item = event_item[i];
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteInt32(item, writer);
			}
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Fields 1 to 3 overwrite their members. Field 4 appends to event_item, accepting either the
	/// packed or the unpacked encoding.
	/// </summary>
	private static Common.EventList Read(Common.EventList obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field == 1)
			{
				if (obj == null)
				{
					Common.EventList eventList = new Common.EventList();
					ProtoReader.NoteObject(eventList, reader);
					obj = eventList;
				}
				int event_id = reader.ReadInt32();
				obj.event_id = event_id;
			}
			else if (field != 2)
			{
				if (field != 3)
				{
					if (field != 4)
					{
						if (obj == null)
						{
							Common.EventList eventList2 = new Common.EventList();
							ProtoReader.NoteObject(eventList2, reader);
							obj = eventList2;
						}
						reader.AppendExtensionData(obj);
					}
					else
					{
						if (obj == null)
						{
							Common.EventList eventList3 = new Common.EventList();
							ProtoReader.NoteObject(eventList3, reader);
							obj = eventList3;
						}
						// When obj already has an event_item list, decoded values are appended to
						// it.
						List<int> list = obj.event_item;
						if (list == null)
						{
							list = new List<int>();
						}
						// For a packed [9, 10], the bytes are header (4 << 3) | 2 = 0x22, length
						// 0x02, then 0x09 0x0A. Unpacked, they are 0x20 0x09 0x20 0x0A.
						if (reader.WireType != WireType.String)
						{
							int fieldNumber = reader.FieldNumber;
							do
							{
								list.Add(reader.ReadInt32());
							}
							while (reader.TryReadFieldHeader(fieldNumber));
						}
						else
						{
							SubItemToken token = ProtoReader.StartSubItem(reader);
							while (ProtoReader.HasSubValue(WireType.Variant, reader))
							{
								list.Add(reader.ReadInt32());
							}
							ProtoReader.EndSubItem(token, reader);
						}
					}
				}
				else
				{
					if (obj == null)
					{
						Common.EventList eventList4 = new Common.EventList();
						ProtoReader.NoteObject(eventList4, reader);
						obj = eventList4;
					}
					int remain_time = reader.ReadInt32();
					obj.remain_time = remain_time;
				}
			}
			else
			{
				if (obj == null)
				{
					Common.EventList eventList5 = new Common.EventList();
					ProtoReader.NoteObject(eventList5, reader);
					obj = eventList5;
				}
				int value = reader.ReadInt32();
				obj.value = value;
			}
		}
		// This handles an empty message, so a null obj still yields a new EventList.
		if (obj == null)
		{
			Common.EventList eventList6 = new Common.EventList();
			ProtoReader.NoteObject(eventList6, reader);
			obj = eventList6;
		}
		return obj;
	}
}
