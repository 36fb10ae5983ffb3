/*
 * Converts a group of response messages to and from protocol buffer wire format, with one Write
 * and one Read overload per message type. Each Write first rejects subclasses, then emits every
 * scalar field in ascending field-number order. List elements each go out as a separate tagged
 * entry, and nested messages are delegated to the element type's own overload between paired
 * StartSubItem and EndSubItem calls. Each Read loops over field headers in whatever order they
 * arrive, creates its target object on the first header when the caller passed null, and stores
 * unrecognised fields as extension data, which the matching Write appends again at its end.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class noblesse_serializer : TypeModel
{
	/// <summary>
	/// Writes skill_id as a varint under field 1, then each entry of use_list as a length-delimited
	/// sub-message under field 2, then any retained unknown fields. obj must be non-null, since its
	/// GetType call runs first.
	/// </summary>
	private static void Write(noblesse.Response.AddPlayerSkill obj, ProtoWriter writer)
	{
		// Exact type match is required, so a derived instance throws instead of being written with
		// only the base fields.
		if (((object)obj).GetType() != typeof(noblesse.Response.AddPlayerSkill))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.AddPlayerSkill), ((object)obj).GetType());
		}
		int skill_id = obj.skill_id;
		// The header packs field number and wire type as (number << 3) | type, so field 1 as a
		// varint is the single byte 0x08, and a skill_id of 5 is then written as 0x05.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(skill_id, writer);
		List<noblesse.Common.UseGoods> use_list = obj.use_list;
		// A null list and an empty list both write nothing for field 2, so a reader cannot tell
		// them apart.
		if (use_list != null)
		{
			List<noblesse.Common.UseGoods> list = use_list;
			foreach (noblesse.Common.UseGoods item in list)
			{
				// Each element gets its own header with wire type String (length-delimited), so
				// three items produce three separate field-2 entries rather than one packed block.
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				// The token from StartSubItem must be handed back to EndSubItem after the nested
				// Write, because the pair brackets the element's length-prefixed body.
				SubItemToken value = ProtoWriter.StartSubItem(item, writer);
				Write(item, writer);
				ProtoWriter.EndSubItem(value, writer);
			}
		}
		// Emits fields captured as extension data by an earlier Read, so unknown numbers survive a
		// read-then-write round trip.
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Fills obj if one is passed in, otherwise builds a new instance. The result is never null,
	/// even for empty input.
	/// </summary>
	private static noblesse.Response.AddPlayerSkill Read(noblesse.Response.AddPlayerSkill obj, ProtoReader reader)
	{
		int fieldHeader;
		// ReadFieldHeader returns 0 when the stream or the enclosing sub-item has no more fields,
		// which ends the loop.
		while ((fieldHeader = reader.ReadFieldHeader()) > 0)
		{
			int mxIndex;
			switch (fieldHeader)
			{
			case 1:
				// The instance is created only once a header arrives, and NoteObject registers it
				// with the reader as soon as it exists. The same guard repeats in every case so
				// that whichever field comes first triggers creation.
				if (obj == null)
				{
					noblesse.Response.AddPlayerSkill o = new noblesse.Response.AddPlayerSkill();
					ProtoReader.NoteObject(o, reader);
					obj = o;
				}
				// mxIndex is reused: here it holds the field value, and in case 2 it holds the
				// field number.
				mxIndex = reader.ReadInt32();
				obj.skill_id = mxIndex;
				break;
			case 2:
			{
				if (obj == null)
				{
					noblesse.Response.AddPlayerSkill o2 = new noblesse.Response.AddPlayerSkill();
					ProtoReader.NoteObject(o2, reader);
					obj = o2;
				}
				List<noblesse.Common.UseGoods> use_list = obj.use_list;
				if (use_list == null)
				{
					use_list = new List<noblesse.Common.UseGoods>();
				}
				// The current field number is remembered so the loop below keeps consuming entries
				// only while the next header repeats it.
				mxIndex = reader.FieldNumber;
				do
				{
					List<noblesse.Common.UseGoods> list = use_list;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// Passing null makes the element's Read create a fresh UseGoods for each entry
					// instead of merging into an earlier one.
					noblesse.Common.UseGoods item = Read((noblesse.Common.UseGoods)null, reader);
					ProtoReader.EndSubItem(token, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(mxIndex));
				break;
			}
			default:
				if (obj == null)
				{
					noblesse.Response.AddPlayerSkill o3 = new noblesse.Response.AddPlayerSkill();
					ProtoReader.NoteObject(o3, reader);
					obj = o3;
				}
				// Any field number other than 1 or 2 is copied into obj's extension data rather
				// than being skipped and lost.
				reader.AppendExtensionData(obj);
				break;
			}
		}
		// Reached with obj still null when the input had no fields at all, so an empty message
		// decodes to a default instance.
		if (obj == null)
		{
			noblesse.Response.AddPlayerSkill o4 = new noblesse.Response.AddPlayerSkill();
			ProtoReader.NoteObject(o4, reader);
			obj = o4;
		}
		return obj;
	}

	/// <summary>
	/// Writes two varint fields, 1 and 2, in that order. Both are emitted even when zero, so every
	/// encoded message contains both.
	/// </summary>
	private static void Write(noblesse.Response.AdventureEnd obj, ProtoWriter writer)
	{
		if (((object)obj).GetType() != typeof(noblesse.Response.AdventureEnd))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.AdventureEnd), ((object)obj).GetType());
		}
		int adventure_success = obj.adventure_success;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		// WriteInt32 uses a plain varint, so a negative value is sign-extended and takes ten bytes
		// on the wire.
		ProtoWriter.WriteInt32(adventure_success, writer);
		int adventure_difficulty = obj.adventure_difficulty;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(adventure_difficulty, writer);
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Reads fields 1 and 2 into the same-named members, and either may be absent, repeated or out
	/// of order.
	/// </summary>
	private static noblesse.Response.AdventureEnd Read(noblesse.Response.AdventureEnd obj, ProtoReader reader)
	{
		int fieldHeader;
		while ((fieldHeader = reader.ReadFieldHeader()) > 0)
		{
			// The local adventure_difficulty is shared by both cases and also carries the field-1
			// value that goes into adventure_success.
			int adventure_difficulty;
			switch (fieldHeader)
			{
			case 1:
				if (obj == null)
				{
					noblesse.Response.AdventureEnd o = new noblesse.Response.AdventureEnd();
					ProtoReader.NoteObject(o, reader);
					obj = o;
				}
				adventure_difficulty = reader.ReadInt32();
				// If field 1 appears twice, the later value overwrites the earlier one.
				obj.adventure_success = adventure_difficulty;
				break;
			case 2:
				if (obj == null)
				{
					noblesse.Response.AdventureEnd o2 = new noblesse.Response.AdventureEnd();
					ProtoReader.NoteObject(o2, reader);
					obj = o2;
				}
				adventure_difficulty = reader.ReadInt32();
				obj.adventure_difficulty = adventure_difficulty;
				break;
			default:
				if (obj == null)
				{
					noblesse.Response.AdventureEnd o3 = new noblesse.Response.AdventureEnd();
					ProtoReader.NoteObject(o3, reader);
					obj = o3;
				}
				reader.AppendExtensionData(obj);
				break;
			}
		}
		if (obj == null)
		{
			noblesse.Response.AdventureEnd o4 = new noblesse.Response.AdventureEnd();
			ProtoReader.NoteObject(o4, reader);
			obj = o4;
		}
		return obj;
	}

	/// <summary>
	/// Has no scalar fields: only the list under field 1 and any extension data are written, so a
	/// null or empty adventure_data yields an empty body.
	/// </summary>
	private static void Write(noblesse.Response.AdventureInfo obj, ProtoWriter writer)
	{
		if (((object)obj).GetType() != typeof(noblesse.Response.AdventureInfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.AdventureInfo), ((object)obj).GetType());
		}
		List<noblesse.Common.AdventureReport> adventure_data = obj.adventure_data;
		if (adventure_data != null)
		{
			List<noblesse.Common.AdventureReport> list = adventure_data;
			foreach (noblesse.Common.AdventureReport item in list)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken value = ProtoWriter.StartSubItem(item, writer);
				// Resolves to the AdventureReport overload, which writes the element's own fields
				// inside this sub-item.
				Write(item, writer);
				ProtoWriter.EndSubItem(value, writer);
			}
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Mirrors AddPlayerSkill's list handling, but with AdventureReport elements under field 1.
	/// </summary>
	private static noblesse.Response.AdventureInfo Read(noblesse.Response.AdventureInfo obj, ProtoReader reader)
	{
		int fieldHeader;
		while ((fieldHeader = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldHeader)
			{
			case 1:
			{
				if (obj == null)
				{
					noblesse.Response.AdventureInfo o = new noblesse.Response.AdventureInfo();
					ProtoReader.NoteObject(o, reader);
					obj = o;
				}
				List<noblesse.Common.AdventureReport> adventure_data = obj.adventure_data;
				if (adventure_data == null)
				{
					adventure_data = new List<noblesse.Common.AdventureReport>();
				}
				// Stores the field number to drive the repeat loop below, for example 1, so
				// consecutive field-1 entries are read in one pass.
				int mxIndex = reader.FieldNumber;
				do
				{
					List<noblesse.Common.AdventureReport> list = adventure_data;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// Each element is decoded between StartSubItem and EndSubItem, which confine
					// the nested Read to that element's length so its header loop stops at the
					// element's end.
					noblesse.Common.AdventureReport item = Read((noblesse.Common.AdventureReport)null, reader);
					ProtoReader.EndSubItem(token, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(mxIndex));
				break;
			}
			default:
				if (obj == null)
				{
					noblesse.Response.AdventureInfo o2 = new noblesse.Response.AdventureInfo();
					ProtoReader.NoteObject(o2, reader);
					obj = o2;
				}
				reader.AppendExtensionData(obj);
				break;
			}
		}
		if (obj == null)
		{
			noblesse.Response.AdventureInfo o3 = new noblesse.Response.AdventureInfo();
			ProtoReader.NoteObject(o3, reader);
			obj = o3;
		}
		return obj;
	}

	/// <summary>
	/// Writes success_rate as field 1 followed by any extension data.
	/// </summary>
	private static void Write(noblesse.Response.AdventureStart obj, ProtoWriter writer)
	{
		if (((object)obj).GetType() != typeof(noblesse.Response.AdventureStart))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.AdventureStart), ((object)obj).GetType());
		}
		int success_rate = obj.success_rate;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(success_rate, writer);
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// A single known field. Everything else goes to extension data, and empty input still returns
	/// a new instance.
	/// </summary>
	private static noblesse.Response.AdventureStart Read(noblesse.Response.AdventureStart obj, ProtoReader reader)
	{
		int fieldHeader;
		while ((fieldHeader = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldHeader)
			{
			case 1:
				if (obj == null)
				{
					noblesse.Response.AdventureStart o = new noblesse.Response.AdventureStart();
					ProtoReader.NoteObject(o, reader);
					obj = o;
				}
				obj.success_rate = reader.ReadInt32();
				break;
			default:
				if (obj == null)
				{
					noblesse.Response.AdventureStart o2 = new noblesse.Response.AdventureStart();
					ProtoReader.NoteObject(o2, reader);
					obj = o2;
				}
				reader.AppendExtensionData(obj);
				break;
			}
		}
		if (obj == null)
		{
			noblesse.Response.AdventureStart o3 = new noblesse.Response.AdventureStart();
			ProtoReader.NoteObject(o3, reader);
			obj = o3;
		}
		return obj;
	}

	/// <summary>
	/// Writes attend_cnt as field 1, always present even when zero.
	/// </summary>
	private static void Write(noblesse.Response.AttendReward obj, ProtoWriter writer)
	{
		if (((object)obj).GetType() != typeof(noblesse.Response.AttendReward))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.AttendReward), ((object)obj).GetType());
		}
		int attend_cnt = obj.attend_cnt;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(attend_cnt, writer);
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Same pattern as AdventureStart: field 1 fills attend_cnt, and other numbers are kept as
	/// extension data.
	/// </summary>
	private static noblesse.Response.AttendReward Read(noblesse.Response.AttendReward obj, ProtoReader reader)
	{
		int fieldHeader;
		while ((fieldHeader = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldHeader)
			{
			case 1:
				if (obj == null)
				{
					noblesse.Response.AttendReward o = new noblesse.Response.AttendReward();
					ProtoReader.NoteObject(o, reader);
					obj = o;
				}
				obj.attend_cnt = reader.ReadInt32();
				break;
			default:
				if (obj == null)
				{
					noblesse.Response.AttendReward o2 = new noblesse.Response.AttendReward();
					ProtoReader.NoteObject(o2, reader);
					obj = o2;
				}
				reader.AppendExtensionData(obj);
				break;
			}
		}
		if (obj == null)
		{
			noblesse.Response.AttendReward o3 = new noblesse.Response.AttendReward();
			ProtoReader.NoteObject(o3, reader);
			obj = o3;
		}
		return obj;
	}

	/// <summary>
	/// Emits fields 1 to 5 in numeric order: two varints, the reward list, another varint, then the
	/// receipt only if present.
	/// </summary>
	private static void Write(noblesse.Response.BuyShop obj, ProtoWriter writer)
	{
		if (((object)obj).GetType() != typeof(noblesse.Response.BuyShop))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.BuyShop), ((object)obj).GetType());
		}
		int shop_id = obj.shop_id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(shop_id, writer);
		int use_value = obj.use_value;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(use_value, writer);
		List<noblesse.Common.ItemInfo> reward_list = obj.reward_list;
		if (reward_list != null)
		{
			// Walks the list with an explicit enumerator. The effect matches the foreach loops
			// elsewhere, and each item is written with header 3 and its own sub-item.
			List<noblesse.Common.ItemInfo>.Enumerator enumerator = reward_list.GetEnumerator();
			while (enumerator.MoveNext())
			{
				noblesse.Common.ItemInfo current = enumerator.Current;
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				SubItemToken value = ProtoWriter.StartSubItem(current, writer);
				Write(current, writer);
				ProtoWriter.EndSubItem(value, writer);
			}
		}
		// add_mileage (field 4) is written after the list, so the output stays in ascending field
		// order.
		int add_mileage = obj.add_mileage;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(add_mileage, writer);
		noblesse.Common.Receipt receipt = obj.receipt;
		// Field 5 is optional: a null receipt writes no header at all, unlike the scalar fields,
		// which are always written.
		if (receipt != null)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
			SubItemToken value2 = ProtoWriter.StartSubItem(receipt, writer);
			Write(receipt, writer);
			ProtoWriter.EndSubItem(value2, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Handles five known field numbers. The list and nested-message fields each need a
	/// StartSubItem and EndSubItem pair around the nested Read.
	/// </summary>
	private static noblesse.Response.BuyShop Read(noblesse.Response.BuyShop obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (obj == null)
				{
					noblesse.Response.BuyShop o = new noblesse.Response.BuyShop();
					ProtoReader.NoteObject(o, reader);
					obj = o;
				}
				obj.shop_id = reader.ReadInt32();
				break;
			case 2:
				if (obj == null)
				{
					noblesse.Response.BuyShop o2 = new noblesse.Response.BuyShop();
					ProtoReader.NoteObject(o2, reader);
					obj = o2;
				}
				obj.use_value = reader.ReadInt32();
				break;
			case 3:
			{
				if (obj == null)
				{
					noblesse.Response.BuyShop o3 = new noblesse.Response.BuyShop();
					ProtoReader.NoteObject(o3, reader);
					obj = o3;
				}
				List<noblesse.Common.ItemInfo> reward_list = obj.reward_list;
				if (reward_list == null)
				{
					reward_list = new List<noblesse.Common.ItemInfo>();
				}
				// With two ItemInfo entries back to back, the first is read here and
				// TryReadFieldHeader(3) then picks up the second without returning to the switch.
				int mxIndex = reader.FieldNumber;
				do
				{
					List<noblesse.Common.ItemInfo> list = reward_list;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					noblesse.Common.ItemInfo item = Read((noblesse.Common.ItemInfo)null, reader);
					ProtoReader.EndSubItem(token, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(mxIndex));
				break;
			}
			case 4:
				if (obj == null)
				{
					noblesse.Response.BuyShop o4 = new noblesse.Response.BuyShop();
					ProtoReader.NoteObject(o4, reader);
					obj = o4;
				}
				obj.add_mileage = reader.ReadInt32();
				break;
			case 5:
			{
				if (obj == null)
				{
					noblesse.Response.BuyShop o5 = new noblesse.Response.BuyShop();
					ProtoReader.NoteObject(o5, reader);
					obj = o5;
				}
				SubItemToken token3 = ProtoReader.StartSubItem(reader);
				// Passing the current obj.receipt lets a second field-5 entry merge its fields
				// into the receipt already read, instead of replacing it.
				noblesse.Common.Receipt receipt = Read(obj.receipt, reader);
				ProtoReader.EndSubItem(token3, reader);
				noblesse.Common.Receipt val = receipt;
				// The existing receipt is replaced only by a non-null result, so an earlier value
				// is kept if the nested Read yields nothing.
				if (val != null)
				{
					obj.receipt = val;
				}
				break;
			}
			default:
				if (obj == null)
				{
					noblesse.Response.BuyShop o6 = new noblesse.Response.BuyShop();
					ProtoReader.NoteObject(o6, reader);
					obj = o6;
				}
				reader.AppendExtensionData(obj);
				break;
			}
		}
		if (obj == null)
		{
			noblesse.Response.BuyShop o7 = new noblesse.Response.BuyShop();
			ProtoReader.NoteObject(o7, reader);
			obj = o7;
		}
		return obj;
	}

	/// <summary>
	/// Writes use_cash as field 1 followed by any extension data.
	/// </summary>
	private static void Write(noblesse.Response.ChangeNickName obj, ProtoWriter writer)
	{
		if (((object)obj).GetType() != typeof(noblesse.Response.ChangeNickName))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.ChangeNickName), ((object)obj).GetType());
		}
		int use_cash = obj.use_cash;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(use_cash, writer);
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Same single-field pattern: field 1 fills use_cash and every other number is kept as
	/// extension data.
	/// </summary>
	private static noblesse.Response.ChangeNickName Read(noblesse.Response.ChangeNickName obj, ProtoReader reader)
	{
		int fieldHeader;
		while ((fieldHeader = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldHeader)
			{
			case 1:
				if (obj == null)
				{
					noblesse.Response.ChangeNickName o = new noblesse.Response.ChangeNickName();
					ProtoReader.NoteObject(o, reader);
					obj = o;
				}
				obj.use_cash = reader.ReadInt32();
				break;
			default:
				if (obj == null)
				{
					noblesse.Response.ChangeNickName o2 = new noblesse.Response.ChangeNickName();
					ProtoReader.NoteObject(o2, reader);
					obj = o2;
				}
				reader.AppendExtensionData(obj);
				break;
			}
		}
		if (obj == null)
		{
			noblesse.Response.ChangeNickName o3 = new noblesse.Response.ChangeNickName();
			ProtoReader.NoteObject(o3, reader);
			obj = o3;
		}
		return obj;
	}

	/// <summary>
	/// Writes three varint fields, then lucky_chance entries under field 4, then extension data.
	/// </summary>
	private static void Write(noblesse.Response.CharacterDecomposition obj, ProtoWriter writer)
	{
		if (((object)obj).GetType() != typeof(noblesse.Response.CharacterDecomposition))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.CharacterDecomposition), ((object)obj).GetType());
		}
		int soul_fragment_count = obj.soul_fragment_count;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(soul_fragment_count, writer);
		int high_soul_fragment_count = obj.high_soul_fragment_count;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(high_soul_fragment_count, writer);
		int money = obj.money;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(money, writer);
		List<int> lucky_chance = obj.lucky_chance;
		if (lucky_chance != null)
		{
			List<int> list = lucky_chance;
			foreach (int item in list)
			{
				// Entries are written unpacked: each value repeats header 0x20 ((4 << 3) | 0), so
				// [3, 7] becomes 20 03 20 07.
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteInt32(item, writer);
			}
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Accepts lucky_chance in both packed and unpacked encodings, so it can read data from writers
	/// that pack repeated integers.
	/// </summary>
	private static noblesse.Response.CharacterDecomposition Read(noblesse.Response.CharacterDecomposition obj, ProtoReader reader)
	{
		int fieldHeader;
		while ((fieldHeader = reader.ReadFieldHeader()) > 0)
		{
			// high_soul_fragment_count is a scratch local shared across cases: it carries values
			// for fields 1 to 3 and the field number in case 4.
			int high_soul_fragment_count;
			switch (fieldHeader)
			{
			case 1:
				if (obj == null)
				{
					noblesse.Response.CharacterDecomposition o = new noblesse.Response.CharacterDecomposition();
					ProtoReader.NoteObject(o, reader);
					obj = o;
				}
				high_soul_fragment_count = reader.ReadInt32();
				obj.soul_fragment_count = high_soul_fragment_count;
				break;
			case 2:
				if (obj == null)
				{
					noblesse.Response.CharacterDecomposition o2 = new noblesse.Response.CharacterDecomposition();
					ProtoReader.NoteObject(o2, reader);
					obj = o2;
				}
				high_soul_fragment_count = reader.ReadInt32();
				obj.high_soul_fragment_count = high_soul_fragment_count;
				break;
			case 3:
				if (obj == null)
				{
					noblesse.Response.CharacterDecomposition o3 = new noblesse.Response.CharacterDecomposition();
					ProtoReader.NoteObject(o3, reader);
					obj = o3;
				}
				high_soul_fragment_count = reader.ReadInt32();
				obj.money = high_soul_fragment_count;
				break;
			case 4:
			{
				if (obj == null)
				{
					noblesse.Response.CharacterDecomposition o4 = new noblesse.Response.CharacterDecomposition();
					ProtoReader.NoteObject(o4, reader);
					obj = o4;
				}
				List<int> lucky_chance = obj.lucky_chance;
				if (lucky_chance == null)
				{
					lucky_chance = new List<int>();
				}
				// Wire type String on field 4 means packed: [3, 7] arrives as 22 02 03 07, one
				// header and length 2 followed by both varints.
				if (reader.WireType == WireType.String)
				{
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// HasSubValue stays true until the packed block's length is used up, so every
					// varint inside is appended.
					while (ProtoReader.HasSubValue(WireType.Variant, reader))
					{
						lucky_chance.Add(reader.ReadInt32());
					}
					ProtoReader.EndSubItem(token, reader);
				}
				else
				{
					// Unpacked form: the first value follows the header just read, and further
					// values follow while the next header is also field 4.
					high_soul_fragment_count = reader.FieldNumber;
					do
					{
						lucky_chance.Add(reader.ReadInt32());
					}
					while (reader.TryReadFieldHeader(high_soul_fragment_count));
				}
				break;
			}
			default:
				if (obj == null)
				{
					noblesse.Response.CharacterDecomposition o5 = new noblesse.Response.CharacterDecomposition();
					ProtoReader.NoteObject(o5, reader);
					obj = o5;
				}
				reader.AppendExtensionData(obj);
				break;
			}
		}
		if (obj == null)
		{
			noblesse.Response.CharacterDecomposition o6 = new noblesse.Response.CharacterDecomposition();
			ProtoReader.NoteObject(o6, reader);
			obj = o6;
		}
		return obj;
	}

	/// <summary>
	/// Writes cash and money as fields 1 and 2, always both.
	/// </summary>
	private static void Write(noblesse.Response.CheckGoodsList obj, ProtoWriter writer)
	{
		if (((object)obj).GetType() != typeof(noblesse.Response.CheckGoodsList))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.CheckGoodsList), ((object)obj).GetType());
		}
		int cash = obj.cash;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(cash, writer);
		int money = obj.money;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(money, writer);
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	private static noblesse.Response.CheckGoodsList Read(noblesse.Response.CheckGoodsList obj, ProtoReader reader)
	{
		int fieldHeader;
		while ((fieldHeader = reader.ReadFieldHeader()) > 0)
		{
			// The local money also carries the field-1 value, which is assigned to cash.
			int money;
			switch (fieldHeader)
			{
			case 1:
				if (obj == null)
				{
					noblesse.Response.CheckGoodsList o = new noblesse.Response.CheckGoodsList();
					ProtoReader.NoteObject(o, reader);
					obj = o;
				}
				money = reader.ReadInt32();
				obj.cash = money;
				break;
			case 2:
				if (obj == null)
				{
					noblesse.Response.CheckGoodsList o2 = new noblesse.Response.CheckGoodsList();
					ProtoReader.NoteObject(o2, reader);
					obj = o2;
				}
				money = reader.ReadInt32();
				obj.money = money;
				break;
			default:
				if (obj == null)
				{
					noblesse.Response.CheckGoodsList o3 = new noblesse.Response.CheckGoodsList();
					ProtoReader.NoteObject(o3, reader);
					obj = o3;
				}
				reader.AppendExtensionData(obj);
				break;
			}
		}
		if (obj == null)
		{
			noblesse.Response.CheckGoodsList o4 = new noblesse.Response.CheckGoodsList();
			ProtoReader.NoteObject(o4, reader);
			obj = o4;
		}
		return obj;
	}

	/// <summary>
	/// Writes guild_uid and guild_grade as varint fields 1 and 2, even when they are zero.
	/// </summary>
	private static void Write(noblesse.Response.CheckJoinGuild obj, ProtoWriter writer)
	{
		if (((object)obj).GetType() != typeof(noblesse.Response.CheckJoinGuild))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.CheckJoinGuild), ((object)obj).GetType());
		}
		int guild_uid = obj.guild_uid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(guild_uid, writer);
		int guild_grade = obj.guild_grade;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(guild_grade, writer);
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	private static noblesse.Response.CheckJoinGuild Read(noblesse.Response.CheckJoinGuild obj, ProtoReader reader)
	{
		int fieldHeader;
		while ((fieldHeader = reader.ReadFieldHeader()) > 0)
		{
			// guild_grade is a shared scratch local, and in case 1 it holds the value stored into
			// guild_uid.
			int guild_grade;
			switch (fieldHeader)
			{
			case 1:
				if (obj == null)
				{
					noblesse.Response.CheckJoinGuild o = new noblesse.Response.CheckJoinGuild();
					ProtoReader.NoteObject(o, reader);
					obj = o;
				}
				guild_grade = reader.ReadInt32();
				obj.guild_uid = guild_grade;
				break;
			case 2:
				if (obj == null)
				{
					noblesse.Response.CheckJoinGuild o2 = new noblesse.Response.CheckJoinGuild();
					ProtoReader.NoteObject(o2, reader);
					obj = o2;
				}
				guild_grade = reader.ReadInt32();
				obj.guild_grade = guild_grade;
				break;
			default:
				if (obj == null)
				{
					noblesse.Response.CheckJoinGuild o3 = new noblesse.Response.CheckJoinGuild();
					ProtoReader.NoteObject(o3, reader);
					obj = o3;
				}
				reader.AppendExtensionData(obj);
				break;
			}
		}
		if (obj == null)
		{
			noblesse.Response.CheckJoinGuild o4 = new noblesse.Response.CheckJoinGuild();
			ProtoReader.NoteObject(o4, reader);
			obj = o4;
		}
		return obj;
	}

	/// <summary>
	/// Writes four booleans as fields 1 to 4 and plus_second as field 5, all unconditionally.
	/// </summary>
	private static void Write(noblesse.Response.CheckUpdate obj, ProtoWriter writer)
	{
		if (((object)obj).GetType() != typeof(noblesse.Response.CheckUpdate))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Response.CheckUpdate), ((object)obj).GetType());
		}
		bool post_update = obj.post_update;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		// WriteBoolean emits a one-byte varint, 1 for true and 0 for false, so field 1 true
		// encodes as 08 01.
		ProtoWriter.WriteBoolean(post_update, writer);
		bool friend_update = obj.friend_update;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteBoolean(friend_update, writer);
		bool sercret_update = obj.sercret_update;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteBoolean(sercret_update, writer);
		bool attend_reward = obj.attend_reward;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteBoolean(attend_reward, writer);
		// plus_second is the only integer here. Field 5's header byte is 0x28 ((5 << 3) | 0).
		int plus_second = obj.plus_second;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
		ProtoWriter.WriteInt32(plus_second, writer);
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Reads the four boolean flags and plus_second, and any field may be missing, in which case
	/// the member keeps its default or pre-existing value.
	/// </summary>
	private static noblesse.Response.CheckUpdate Read(noblesse.Response.CheckUpdate obj, ProtoReader reader)
	{
		int fieldHeader;
		while ((fieldHeader = reader.ReadFieldHeader()) > 0)
		{
			// friend_update is reused for all four boolean cases, and each case assigns it to a
			// different member.
			bool friend_update;
			switch (fieldHeader)
			{
			case 1:
				if (obj == null)
				{
					noblesse.Response.CheckUpdate o = new noblesse.Response.CheckUpdate();
					ProtoReader.NoteObject(o, reader);
					obj = o;
				}
				friend_update = reader.ReadBoolean();
				obj.post_update = friend_update;
				break;
			case 2:
				if (obj == null)
				{
					noblesse.Response.CheckUpdate o2 = new noblesse.Response.CheckUpdate();
					ProtoReader.NoteObject(o2, reader);
					obj = o2;
				}
				friend_update = reader.ReadBoolean();
				obj.friend_update = friend_update;
				break;
			case 3:
				if (obj == null)
				{
					noblesse.Response.CheckUpdate o3 = new noblesse.Response.CheckUpdate();
					ProtoReader.NoteObject(o3, reader);
					obj = o3;
				}
				friend_update = reader.ReadBoolean();
				obj.sercret_update = friend_update;
				break;
			case 4:
				if (obj == null)
				{
					noblesse.Response.CheckUpdate o4 = new noblesse.Response.CheckUpdate();
					ProtoReader.NoteObject(o4, reader);
					obj = o4;
				}
				friend_update = reader.ReadBoolean();
				obj.attend_reward = friend_update;
				break;
			case 5:
				if (obj == null)
				{
					noblesse.Response.CheckUpdate o5 = new noblesse.Response.CheckUpdate();
					ProtoReader.NoteObject(o5, reader);
					obj = o5;
				}
				obj.plus_second = reader.ReadInt32();
				break;
			default:
				if (obj == null)
				{
					noblesse.Response.CheckUpdate o6 = new noblesse.Response.CheckUpdate();
					ProtoReader.NoteObject(o6, reader);
					obj = o6;
				}
				reader.AppendExtensionData(obj);
				break;
			}
		}
		if (obj == null)
		{
			noblesse.Response.CheckUpdate o7 = new noblesse.Response.CheckUpdate();
			ProtoReader.NoteObject(o7, reader);
			obj = o7;
		}
		return obj;
	}
}
