/*
 * Converts several request messages to and from the protobuf wire format, with one static Write
 * and one static Read per message type on noblesse_serializer. Each Write first checks the exact
 * runtime type and then emits the fields in field-number order, each with its header. Nested
 * WaveInfo and EventQuestAction values go to their own Write overloads, wrapped in a
 * length-delimited sub-item. Retained unknown fields are appended last. Each Read loops over field
 * headers until none are left, creates its target object on the first field, routes known field
 * numbers into properties and keeps the rest as extension data for a later Write.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Compiler;
using ProtoBuf.Meta;

using noblesse;
using static noblesse.Request;
using static noblesse.Common;
using static noblesse.Define;

public sealed partial class noblesse_serializer : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Serializes an EndWaveDungeon whose two fields are both nested messages; each is emitted only
	/// when non-null, so a message with neither set writes nothing but its extension data, which
	/// may be zero bytes.
	/// </summary>
	private static void Write(noblesse.Request.EndWaveDungeon message, ProtoWriter writer)
	{
		// The check compares exact Type identity rather than using an is test, so an instance of
		// any class derived from EndWaveDungeon throws before a single byte is written.
		if ((object)message.GetType() != (object)typeof(noblesse.Request.EndWaveDungeon))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.EndWaveDungeon), message.GetType());
		}
		WaveInfo value = message.wave_info;
		SubItemToken token;
		if (value != null)
		{
			// WireType.String marks a length-delimited field; StartSubItem and EndSubItem bracket
			// the nested body so the writer can record its length, so the header, start, nested
			// Write and end must stay together in this order.
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			token = ProtoWriter.StartSubItem(value, writer);
			noblesse_serializer.Write(value, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		EventQuestAction value2 = message.event_info;
		if (value2 != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			token = ProtoWriter.StartSubItem(value2, writer);
			noblesse_serializer.Write(value2, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		// Re-emits fields that Read stored as extension data, so field numbers this code does not
		// recognise survive a read-then-write round trip.
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Merges wire data into value, or into a new EndWaveDungeon when value is null, and returns
	/// that object; the final check below means the result is never null.
	/// </summary>
	private static noblesse.Request.EndWaveDungeon Read(noblesse.Request.EndWaveDungeon value, ProtoReader reader)
	{
		int field;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop; fields may arrive in any order, and a field seen twice is handled again on the
		// same object.
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			SubItemToken token;
			if (field == 1)
			{
				// The object is built only when the first field arrives and is registered with
				// NoteObject straight away, before any nested read runs against the reader.
				if (((object)value) == null)
				{
					noblesse.Request.EndWaveDungeon endWaveDungeon = new noblesse.Request.EndWaveDungeon();
					ProtoReader.NoteObject(endWaveDungeon, reader);
					value = endWaveDungeon;
				}
				// The current wave_info is handed to the nested Read, so a second occurrence of
				// field 1 is given the object built by the first instead of starting over.
				WaveInfo value2 = (WaveInfo)value.wave_info;
				token = ProtoReader.StartSubItem(reader);
				WaveInfo value3 = noblesse_serializer.Read(value2, reader);
				ProtoReader.EndSubItem(token, reader);
				WaveInfo value4 = value3;
				// The guard keeps the existing wave_info in place whenever the nested Read returns
				// null.
				if (value4 != null)
				{
					value.wave_info = value4;
				}
			}
			else if (field == 2)
			{
				if (((object)value) == null)
				{
					noblesse.Request.EndWaveDungeon endWaveDungeon = new noblesse.Request.EndWaveDungeon();
					ProtoReader.NoteObject(endWaveDungeon, reader);
					value = endWaveDungeon;
				}
				EventQuestAction value5 = (EventQuestAction)value.event_info;
				token = ProtoReader.StartSubItem(reader);
				EventQuestAction value6 = noblesse_serializer.Read(value5, reader);
				ProtoReader.EndSubItem(token, reader);
				EventQuestAction value7 = value6;
				if (value7 != null)
				{
					value.event_info = value7;
				}
			}
			else
			{
				if (((object)value) == null)
				{
					noblesse.Request.EndWaveDungeon endWaveDungeon = new noblesse.Request.EndWaveDungeon();
					ProtoReader.NoteObject(endWaveDungeon, reader);
					value = endWaveDungeon;
				}
				// Any field number other than 1 or 2, whatever its wire type, is stored as
				// extension data instead of being dropped, which is what Write's
				// AppendExtensionData later sends back out.
				reader.AppendExtensionData(value);
			}
		}
		// Input with no fields at all still yields a new, noted EndWaveDungeon, so callers always
		// receive an object.
		if (((object)value) == null)
		{
			noblesse.Request.EndWaveDungeon endWaveDungeon = new noblesse.Request.EndWaveDungeon();
			ProtoReader.NoteObject(endWaveDungeon, reader);
			value = endWaveDungeon;
		}
		return value;
	}

	/// <summary>
	/// Writes type and target_uid every time, zeros included, while slot is left out when 0 and
	/// material_list and event_info when null. Example: type 2, target_uid 7, slot 0, material_list
	/// [5, 9] and no event_info gives 08 02 10 07 20 05 20 09, with no field 3.
	/// </summary>
	private static void Write(noblesse.Request.EquipEnchantMain message, ProtoWriter writer)
	{
		if ((object)message.GetType() != (object)typeof(noblesse.Request.EquipEnchantMain))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.EquipEnchantMain), message.GetType());
		}
		int type = message.type;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(type, writer);
		int target_uid = message.target_uid;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(target_uid, writer);
		int slot = message.slot;
		// A zero slot is not written, so a reader merging into an existing object keeps that
		// object's slot rather than seeing 0.
		if (slot != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(slot, writer);
		}
		// The list is written unpacked, each element under its own field-4 header; a null list and
		// an empty list both write nothing and so cannot be told apart on the wire.
		List<int> material_list = message.material_list;
		if (material_list != null)
		{
			List<int> list = material_list;
			int i = 0;
			while (i < list.Count)
			{
				int value = ((List<int>)list)[i];
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteInt32(value, writer);
				i++;
			}
		}
		EventQuestAction value2 = message.event_info;
		if (value2 != null)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(value2, writer);
			noblesse_serializer.Write(value2, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Scalar fields 1 to 3 overwrite their properties, so when one appears twice the last value
	/// wins; field 4 adds elements to a list, and field 5 merges a nested EventQuestAction.
	/// </summary>
	private static noblesse.Request.EquipEnchantMain Read(noblesse.Request.EquipEnchantMain value, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			int value2;
			if (field == 1)
			{
				if (((object)value) == null)
				{
					noblesse.Request.EquipEnchantMain equipEnchantMain = new noblesse.Request.EquipEnchantMain();
					ProtoReader.NoteObject(equipEnchantMain, reader);
					value = equipEnchantMain;
				}
				value2 = reader.ReadInt32();
				value.type = value2;
			}
			else if (field == 2)
			{
				if (((object)value) == null)
				{
					noblesse.Request.EquipEnchantMain equipEnchantMain = new noblesse.Request.EquipEnchantMain();
					ProtoReader.NoteObject(equipEnchantMain, reader);
					value = equipEnchantMain;
				}
				value2 = reader.ReadInt32();
				value.target_uid = value2;
			}
			else if (field == 3)
			{
				if (((object)value) == null)
				{
					noblesse.Request.EquipEnchantMain equipEnchantMain = new noblesse.Request.EquipEnchantMain();
					ProtoReader.NoteObject(equipEnchantMain, reader);
					value = equipEnchantMain;
				}
				value2 = reader.ReadInt32();
				value.slot = value2;
			}
			else if (field == 4)
			{
				if (((object)value) == null)
				{
					noblesse.Request.EquipEnchantMain equipEnchantMain = new noblesse.Request.EquipEnchantMain();
					ProtoReader.NoteObject(equipEnchantMain, reader);
					value = equipEnchantMain;
				}
				// Elements are added to the list taken from material_list, or to a freshly created
				// list when that property is null.
				List<int> list = (List<int>)value.material_list;
				if (((object)list) == null)
				{
					list = new List<int>();
				}
				// Both list encodings are accepted: a non-String wire type means unpacked
				// elements, each with its own header, and WireType.String means a packed run of
				// varints behind a single length prefix.
				if (reader.WireType != WireType.String)
				{
					int field2 = reader.FieldNumber;
					// After each element, TryReadFieldHeader consumes the next header only when it
					// carries the same field number, so a run of field-4 entries is drained here
					// and any other header is left for the outer loop; for 20 05 20 09 this adds 5
					// and then 9.
					do
					{
						List<int> list2 = list;
						int item = reader.ReadInt32();
						list2.Add(item);
					} while (reader.TryReadFieldHeader(field2));
				}
				else
				{
					// HasSubValue stays true until the bytes counted by the length prefix are used
					// up; for packed input 22 02 05 09 the loop adds 5 and 9, and EndSubItem then
					// returns the reader to the enclosing message.
					SubItemToken token = ProtoReader.StartSubItem(reader);
					while (ProtoReader.HasSubValue(WireType.Variant, reader))
					{
						List<int> list3 = list;
						int item2 = reader.ReadInt32();
						list3.Add(item2);
					}
					ProtoReader.EndSubItem(token, reader);
				}
			}
			else if (field == 5)
			{
				if (((object)value) == null)
				{
					noblesse.Request.EquipEnchantMain equipEnchantMain = new noblesse.Request.EquipEnchantMain();
					ProtoReader.NoteObject(equipEnchantMain, reader);
					value = equipEnchantMain;
				}
				// Field 5 merges into the current event_info and keeps it if the nested Read
				// returns null, the same pattern as the nested fields of EndWaveDungeon.
				EventQuestAction value3 = (EventQuestAction)value.event_info;
				SubItemToken token2 = ProtoReader.StartSubItem(reader);
				EventQuestAction value4 = noblesse_serializer.Read(value3, reader);
				ProtoReader.EndSubItem(token2, reader);
				EventQuestAction value5 = value4;
				if (value5 != null)
				{
					value.event_info = value5;
				}
			}
			else
			{
				if (((object)value) == null)
				{
					noblesse.Request.EquipEnchantMain equipEnchantMain = new noblesse.Request.EquipEnchantMain();
					ProtoReader.NoteObject(equipEnchantMain, reader);
					value = equipEnchantMain;
				}
				// Unknown fields are kept so that Write can append them again after field 5.
				reader.AppendExtensionData(value);
			}
		}
		if (((object)value) == null)
		{
			noblesse.Request.EquipEnchantMain equipEnchantMain = new noblesse.Request.EquipEnchantMain();
			ProtoReader.NoteObject(equipEnchantMain, reader);
			value = equipEnchantMain;
		}
		return value;
	}

	/// <summary>
	/// Writes type, hero_uid and slot unconditionally and equip_uid only when it is non-zero.
	/// Example: type 1, hero_uid 3, equip_uid 0, slot 2 writes 08 01 10 03 20 02.
	/// </summary>
	private static void Write(noblesse.Request.EquipItem message, ProtoWriter writer)
	{
		if ((object)message.GetType() != (object)typeof(noblesse.Request.EquipItem))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.EquipItem), message.GetType());
		}
		int type = message.type;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(type, writer);
		int hero_uid = message.hero_uid;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(hero_uid, writer);
		int equip_uid = message.equip_uid;
		// Skipping a zero equip_uid means a reader merging into an existing EquipItem keeps that
		// object's old equip_uid instead of receiving 0.
		if (equip_uid != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(equip_uid, writer);
		}
		int slot = message.slot;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(slot, writer);
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Maps fields 1 to 4 onto type, hero_uid, equip_uid and slot. A field absent from the input
	/// leaves its property as it was in value, or as the constructor set it when value was null.
	/// </summary>
	private static noblesse.Request.EquipItem Read(noblesse.Request.EquipItem value, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			int value2;
			if (field == 1)
			{
				if (((object)value) == null)
				{
					noblesse.Request.EquipItem equipItem = new noblesse.Request.EquipItem();
					ProtoReader.NoteObject(equipItem, reader);
					value = equipItem;
				}
				value2 = reader.ReadInt32();
				value.type = value2;
			}
			else if (field == 2)
			{
				if (((object)value) == null)
				{
					noblesse.Request.EquipItem equipItem = new noblesse.Request.EquipItem();
					ProtoReader.NoteObject(equipItem, reader);
					value = equipItem;
				}
				value2 = reader.ReadInt32();
				value.hero_uid = value2;
			}
			else if (field == 3)
			{
				if (((object)value) == null)
				{
					noblesse.Request.EquipItem equipItem = new noblesse.Request.EquipItem();
					ProtoReader.NoteObject(equipItem, reader);
					value = equipItem;
				}
				value2 = reader.ReadInt32();
				value.equip_uid = value2;
			}
			else if (field == 4)
			{
				if (((object)value) == null)
				{
					noblesse.Request.EquipItem equipItem = new noblesse.Request.EquipItem();
					ProtoReader.NoteObject(equipItem, reader);
					value = equipItem;
				}
				value2 = reader.ReadInt32();
				value.slot = value2;
			}
			else
			{
				if (((object)value) == null)
				{
					noblesse.Request.EquipItem equipItem = new noblesse.Request.EquipItem();
					ProtoReader.NoteObject(equipItem, reader);
					value = equipItem;
				}
				reader.AppendExtensionData(value);
			}
		}
		if (((object)value) == null)
		{
			noblesse.Request.EquipItem equipItem = new noblesse.Request.EquipItem();
			ProtoReader.NoteObject(equipItem, reader);
			value = equipItem;
		}
		return value;
	}

	/// <summary>
	/// Writes hero_uid always and each element of equip_uid_list as its own field-2 entry. For
	/// hero_uid 4 and list [10, 11] the output is 08 04 10 0A 10 0B.
	/// </summary>
	private static void Write(noblesse.Request.EquipItemAllRelease message, ProtoWriter writer)
	{
		if ((object)message.GetType() != (object)typeof(noblesse.Request.EquipItemAllRelease))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.EquipItemAllRelease), message.GetType());
		}
		int hero_uid = message.hero_uid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(hero_uid, writer);
		List<int> equip_uid_list = message.equip_uid_list;
		if (equip_uid_list != null)
		{
			List<int> list = equip_uid_list;
			int i = 0;
			while (i < list.Count)
			{
				int value = ((List<int>)list)[i];
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(value, writer);
				i++;
			}
		}
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Field 2 is collected with the same packed-or-unpacked handling as material_list in
	/// EquipEnchantMain. Elements go to the list held in equip_uid_list, or to a new list when that
	/// property is null.
	/// </summary>
	private static noblesse.Request.EquipItemAllRelease Read(noblesse.Request.EquipItemAllRelease value, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			int value2;
			if (field == 1)
			{
				if (((object)value) == null)
				{
					noblesse.Request.EquipItemAllRelease equipItemAllRelease = new noblesse.Request.EquipItemAllRelease();
					ProtoReader.NoteObject(equipItemAllRelease, reader);
					value = equipItemAllRelease;
				}
				value2 = reader.ReadInt32();
				value.hero_uid = value2;
			}
			else if (field == 2)
			{
				if (((object)value) == null)
				{
					noblesse.Request.EquipItemAllRelease equipItemAllRelease = new noblesse.Request.EquipItemAllRelease();
					ProtoReader.NoteObject(equipItemAllRelease, reader);
					value = equipItemAllRelease;
				}
				List<int> list = (List<int>)value.equip_uid_list;
				if (((object)list) == null)
				{
					list = new List<int>();
				}
				// Unpacked form: each equip uid carries its own field-2 header, matching what
				// Write produces.
				if (reader.WireType != WireType.String)
				{
					int field2 = reader.FieldNumber;
					do
					{
						List<int> list2 = list;
						int item = reader.ReadInt32();
						list2.Add(item);
					} while (reader.TryReadFieldHeader(field2));
				}
				else
				{
					SubItemToken token = ProtoReader.StartSubItem(reader);
					while (ProtoReader.HasSubValue(WireType.Variant, reader))
					{
						List<int> list3 = list;
						int item2 = reader.ReadInt32();
						list3.Add(item2);
					}
					ProtoReader.EndSubItem(token, reader);
				}
			}
			else
			{
				if (((object)value) == null)
				{
					noblesse.Request.EquipItemAllRelease equipItemAllRelease = new noblesse.Request.EquipItemAllRelease();
					ProtoReader.NoteObject(equipItemAllRelease, reader);
					value = equipItemAllRelease;
				}
				reader.AppendExtensionData(value);
			}
		}
		if (((object)value) == null)
		{
			noblesse.Request.EquipItemAllRelease equipItemAllRelease = new noblesse.Request.EquipItemAllRelease();
			ProtoReader.NoteObject(equipItemAllRelease, reader);
			value = equipItemAllRelease;
		}
		return value;
	}

	/// <summary>
	/// Writes all four fields unconditionally; change_type is turned into its wire number by an
	/// explicit switch rather than by casting the enum to int.
	/// </summary>
	private static void Write(noblesse.Request.EquipOptionChange message, ProtoWriter writer)
	{
		if ((object)message.GetType() != (object)typeof(noblesse.Request.EquipOptionChange))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.EquipOptionChange), message.GetType());
		}
		OptionChangeType change_type = message.change_type;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		// Only first to eighth are encoded, as 1 to 8, so third becomes 08 03. Any other
		// OptionChangeType value, including one cast from an out-of-range integer, reaches
		// ThrowEnumException after the field-1 header has already been written.
		switch (change_type)
		{
			case OptionChangeType.first:
				ProtoWriter.WriteInt32(1, writer);
				break;
			case OptionChangeType.second:
				ProtoWriter.WriteInt32(2, writer);
				break;
			case OptionChangeType.third:
				ProtoWriter.WriteInt32(3, writer);
				break;
			case OptionChangeType.forth:
				ProtoWriter.WriteInt32(4, writer);
				break;
			case OptionChangeType.fifth:
				ProtoWriter.WriteInt32(5, writer);
				break;
			case OptionChangeType.sixth:
				ProtoWriter.WriteInt32(6, writer);
				break;
			case OptionChangeType.seventh:
				ProtoWriter.WriteInt32(7, writer);
				break;
			case OptionChangeType.eighth:
				ProtoWriter.WriteInt32(8, writer);
				break;
			default:
				ProtoWriter.ThrowEnumException(writer, change_type);
				break;
		}
		int hero_uid = message.hero_uid;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(hero_uid, writer);
		int equip_uid = message.equip_uid;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(equip_uid, writer);
		int slot = message.slot;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(slot, writer);
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Decodes the four fields. change_type goes through the reverse of Write's enum mapping, and
	/// hero_uid, equip_uid and slot are read as plain integers.
	/// </summary>
	private static noblesse.Request.EquipOptionChange Read(noblesse.Request.EquipOptionChange value, ProtoReader reader)
	{
		// value2 carries the decoded enum from the switch to change_type. It is assigned only on a
		// matching number, because every other number goes to ThrowEnumException.
		OptionChangeType value2 = default(OptionChangeType);
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			int num;
			if (field == 1)
			{
				if (((object)value) == null)
				{
					noblesse.Request.EquipOptionChange equipOptionChange = new noblesse.Request.EquipOptionChange();
					ProtoReader.NoteObject(equipOptionChange, reader);
					value = equipOptionChange;
				}
				num = reader.ReadInt32();
				// Reverses the Write mapping, so wire 1 to 8 become first to eighth, for example 4
				// becomes forth. A 0 or any number outside that range throws instead of being
				// stored.
				switch (num)
				{
					case 1:
						value2 = OptionChangeType.first;
						break;
					case 2:
						value2 = OptionChangeType.second;
						break;
					case 3:
						value2 = OptionChangeType.third;
						break;
					case 4:
						value2 = OptionChangeType.forth;
						break;
					case 5:
						value2 = OptionChangeType.fifth;
						break;
					case 6:
						value2 = OptionChangeType.sixth;
						break;
					case 7:
						value2 = OptionChangeType.seventh;
						break;
					case 8:
						value2 = OptionChangeType.eighth;
						break;
					default:
						reader.ThrowEnumException(typeof(OptionChangeType), num);
						break;
				}
				value.change_type = value2;
			}
			else if (field == 2)
			{
				if (((object)value) == null)
				{
					noblesse.Request.EquipOptionChange equipOptionChange = new noblesse.Request.EquipOptionChange();
					ProtoReader.NoteObject(equipOptionChange, reader);
					value = equipOptionChange;
				}
				num = reader.ReadInt32();
				value.hero_uid = num;
			}
			else if (field == 3)
			{
				if (((object)value) == null)
				{
					noblesse.Request.EquipOptionChange equipOptionChange = new noblesse.Request.EquipOptionChange();
					ProtoReader.NoteObject(equipOptionChange, reader);
					value = equipOptionChange;
				}
				num = reader.ReadInt32();
				value.equip_uid = num;
			}
			else if (field == 4)
			{
				if (((object)value) == null)
				{
					noblesse.Request.EquipOptionChange equipOptionChange = new noblesse.Request.EquipOptionChange();
					ProtoReader.NoteObject(equipOptionChange, reader);
					value = equipOptionChange;
				}
				num = reader.ReadInt32();
				value.slot = num;
			}
			else
			{
				if (((object)value) == null)
				{
					noblesse.Request.EquipOptionChange equipOptionChange = new noblesse.Request.EquipOptionChange();
					ProtoReader.NoteObject(equipOptionChange, reader);
					value = equipOptionChange;
				}
				reader.AppendExtensionData(value);
			}
		}
		if (((object)value) == null)
		{
			noblesse.Request.EquipOptionChange equipOptionChange = new noblesse.Request.EquipOptionChange();
			ProtoReader.NoteObject(equipOptionChange, reader);
			value = equipOptionChange;
		}
		return value;
	}

	/// <summary>
	/// Both fields are always written, zeros included. Example: quest_type 0 and quest_index 3 give
	/// 08 00 10 03.
	/// </summary>
	private static void Write(noblesse.Request.EventQuestReward message, ProtoWriter writer)
	{
		if ((object)message.GetType() != (object)typeof(noblesse.Request.EventQuestReward))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.EventQuestReward), message.GetType());
		}
		int quest_type = message.quest_type;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(quest_type, writer);
		int quest_index = message.quest_index;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(quest_index, writer);
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Fields 1 and 2 overwrite quest_type and quest_index, and anything else becomes extension
	/// data.
	/// </summary>
	private static noblesse.Request.EventQuestReward Read(noblesse.Request.EventQuestReward value, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			int value2;
			if (field == 1)
			{
				if (((object)value) == null)
				{
					noblesse.Request.EventQuestReward eventQuestReward = new noblesse.Request.EventQuestReward();
					ProtoReader.NoteObject(eventQuestReward, reader);
					value = eventQuestReward;
				}
				value2 = reader.ReadInt32();
				value.quest_type = value2;
			}
			else if (field == 2)
			{
				if (((object)value) == null)
				{
					noblesse.Request.EventQuestReward eventQuestReward = new noblesse.Request.EventQuestReward();
					ProtoReader.NoteObject(eventQuestReward, reader);
					value = eventQuestReward;
				}
				value2 = reader.ReadInt32();
				value.quest_index = value2;
			}
			else
			{
				if (((object)value) == null)
				{
					noblesse.Request.EventQuestReward eventQuestReward = new noblesse.Request.EventQuestReward();
					ProtoReader.NoteObject(eventQuestReward, reader);
					value = eventQuestReward;
				}
				reader.AppendExtensionData(value);
			}
		}
		if (((object)value) == null)
		{
			noblesse.Request.EventQuestReward eventQuestReward = new noblesse.Request.EventQuestReward();
			ProtoReader.NoteObject(eventQuestReward, reader);
			value = eventQuestReward;
		}
		return value;
	}

	/// <summary>
	/// Follows the EquipEnchantMain pattern without a material list, so the nested event_info takes
	/// field number 4 here. slot is again omitted when 0.
	/// </summary>
	private static void Write(noblesse.Request.EvolutionEquipItem message, ProtoWriter writer)
	{
		if ((object)message.GetType() != (object)typeof(noblesse.Request.EvolutionEquipItem))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.EvolutionEquipItem), message.GetType());
		}
		int type = message.type;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(type, writer);
		int target_uid = message.target_uid;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(target_uid, writer);
		int slot = message.slot;
		if (slot != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(slot, writer);
		}
		EventQuestAction value = message.event_info;
		if (value != null)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(value, writer);
			noblesse_serializer.Write(value, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Field 4 is the nested event_info here, read as a sub-item and merged into the current one.
	/// Fields 1 to 3 are plain integers that overwrite.
	/// </summary>
	private static noblesse.Request.EvolutionEquipItem Read(noblesse.Request.EvolutionEquipItem value, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			int value2;
			if (field == 1)
			{
				if (((object)value) == null)
				{
					noblesse.Request.EvolutionEquipItem evolutionEquipItem = new noblesse.Request.EvolutionEquipItem();
					ProtoReader.NoteObject(evolutionEquipItem, reader);
					value = evolutionEquipItem;
				}
				value2 = reader.ReadInt32();
				value.type = value2;
			}
			else if (field == 2)
			{
				if (((object)value) == null)
				{
					noblesse.Request.EvolutionEquipItem evolutionEquipItem = new noblesse.Request.EvolutionEquipItem();
					ProtoReader.NoteObject(evolutionEquipItem, reader);
					value = evolutionEquipItem;
				}
				value2 = reader.ReadInt32();
				value.target_uid = value2;
			}
			else if (field == 3)
			{
				if (((object)value) == null)
				{
					noblesse.Request.EvolutionEquipItem evolutionEquipItem = new noblesse.Request.EvolutionEquipItem();
					ProtoReader.NoteObject(evolutionEquipItem, reader);
					value = evolutionEquipItem;
				}
				value2 = reader.ReadInt32();
				value.slot = value2;
			}
			else if (field == 4)
			{
				if (((object)value) == null)
				{
					noblesse.Request.EvolutionEquipItem evolutionEquipItem = new noblesse.Request.EvolutionEquipItem();
					ProtoReader.NoteObject(evolutionEquipItem, reader);
					value = evolutionEquipItem;
				}
				EventQuestAction value3 = (EventQuestAction)value.event_info;
				SubItemToken token = ProtoReader.StartSubItem(reader);
				EventQuestAction value4 = noblesse_serializer.Read(value3, reader);
				ProtoReader.EndSubItem(token, reader);
				EventQuestAction value5 = value4;
				if (value5 != null)
				{
					value.event_info = value5;
				}
			}
			else
			{
				if (((object)value) == null)
				{
					noblesse.Request.EvolutionEquipItem evolutionEquipItem = new noblesse.Request.EvolutionEquipItem();
					ProtoReader.NoteObject(evolutionEquipItem, reader);
					value = evolutionEquipItem;
				}
				reader.AppendExtensionData(value);
			}
		}
		if (((object)value) == null)
		{
			noblesse.Request.EvolutionEquipItem evolutionEquipItem = new noblesse.Request.EvolutionEquipItem();
			ProtoReader.NoteObject(evolutionEquipItem, reader);
			value = evolutionEquipItem;
		}
		return value;
	}

	/// <summary>
	/// account_type is always written. user_token is written only when non-null, so a null token
	/// leaves no trace, while an empty string still produces a zero-length field 2.
	/// </summary>
	private static void Write(noblesse.Request.FindAccountInfo message, ProtoWriter writer)
	{
		if ((object)message.GetType() != (object)typeof(noblesse.Request.FindAccountInfo))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.FindAccountInfo), message.GetType());
		}
		int account_type = message.account_type;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(account_type, writer);
		string user_token = message.user_token;
		if (user_token != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(user_token, writer);
		}
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// user_token is replaced only when ReadString returns a non-null value, so a decoded field 2
	/// never sets it to null.
	/// </summary>
	private static noblesse.Request.FindAccountInfo Read(noblesse.Request.FindAccountInfo value, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field == 1)
			{
				if (((object)value) == null)
				{
					noblesse.Request.FindAccountInfo findAccountInfo = new noblesse.Request.FindAccountInfo();
					ProtoReader.NoteObject(findAccountInfo, reader);
					value = findAccountInfo;
				}
				int value2 = reader.ReadInt32();
				value.account_type = value2;
			}
			else if (field == 2)
			{
				if (((object)value) == null)
				{
					noblesse.Request.FindAccountInfo findAccountInfo = new noblesse.Request.FindAccountInfo();
					ProtoReader.NoteObject(findAccountInfo, reader);
					value = findAccountInfo;
				}
				string text = reader.ReadString();
				if (text != null)
				{
					value.user_token = text;
				}
			}
			else
			{
				if (((object)value) == null)
				{
					noblesse.Request.FindAccountInfo findAccountInfo = new noblesse.Request.FindAccountInfo();
					ProtoReader.NoteObject(findAccountInfo, reader);
					value = findAccountInfo;
				}
				reader.AppendExtensionData(value);
			}
		}
		if (((object)value) == null)
		{
			noblesse.Request.FindAccountInfo findAccountInfo = new noblesse.Request.FindAccountInfo();
			ProtoReader.NoteObject(findAccountInfo, reader);
			value = findAccountInfo;
		}
		return value;
	}

	/// <summary>
	/// Writes only nickname, as field 1, when it is non-null. A null nickname with no extension
	/// data therefore produces empty output.
	/// </summary>
	private static void Write(noblesse.Request.FindFriendName message, ProtoWriter writer)
	{
		if ((object)message.GetType() != (object)typeof(noblesse.Request.FindFriendName))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Request.FindFriendName), message.GetType());
		}
		string nickname = message.nickname;
		if (nickname != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(nickname, writer);
		}
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Field 1 sets nickname when the decoded string is non-null, and every other field is stored
	/// as extension data. Empty input returns a new FindFriendName whose nickname is whatever its
	/// constructor left.
	/// </summary>
	private static noblesse.Request.FindFriendName Read(noblesse.Request.FindFriendName value, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field == 1)
			{
				if (((object)value) == null)
				{
					noblesse.Request.FindFriendName findFriendName = new noblesse.Request.FindFriendName();
					ProtoReader.NoteObject(findFriendName, reader);
					value = findFriendName;
				}
				string text = reader.ReadString();
				if (text != null)
				{
					value.nickname = text;
				}
			}
			else
			{
				if (((object)value) == null)
				{
					noblesse.Request.FindFriendName findFriendName = new noblesse.Request.FindFriendName();
					ProtoReader.NoteObject(findFriendName, reader);
					value = findFriendName;
				}
				reader.AppendExtensionData(value);
			}
		}
		if (((object)value) == null)
		{
			noblesse.Request.FindFriendName findFriendName = new noblesse.Request.FindFriendName();
			ProtoReader.NoteObject(findFriendName, reader);
			value = findFriendName;
		}
		return value;
	}
}
